/*
 * Debug overlay that counts releases of the first touch within 2-second windows and shows that
 * count and the text of the last phase seen.
 */
using UnityEngine;

public class ContadorTouch : MonoBehaviour {

	float fTiempo = 0.0f;
	int iTotalTouches = 0;
	string sTexto = "prueba";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.touchCount > 0)
		{

			// A touch seen after the window ended opens a new one and zeroes the count.
			if(fTiempo < Time.time)
			{
				fTiempo = Time.time + 2;
				iTotalTouches = 0;
			}

			int i=0;
			Touch oTouch = Input.GetTouch(i);
			if(oTouch.phase == TouchPhase.Began)
			{

				sTexto = "touch";
				i++;
			}
			else if(Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				iTotalTouches++;
				sTexto = "no touch";
			}


		}
	}

	
	void OnGUI()
	{
		GUI.Label(new Rect(10,10+0,100,100),sTexto);

		GUI.Label(new Rect(10,10+40,100,100),iTotalTouches.ToString());
	}
}
