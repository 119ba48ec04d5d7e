/*
 * Runs the game scene and shows the current scene's text and three options. Each 2-second burst of
 * 1, 2 or 3 taps picks an option, and that option's code goes to cCrearSiguientesNiveles, which
 * returns the next scene. The scene's sprite is then shown, and its clip plays when audio help is
 * on. A press held over 1.8 seconds toggles audio help under the PlayerPrefs key the menu sets.
 * Start must fetch the SpriteRenderer before fCrearEscenario writes the first sprite.
 */
using UnityEngine;

public class cMaster : MonoBehaviour {

	private SpriteRenderer Render;
	public Sprite[] Escenarios;

	private float fTiempo = 0.0f;
	private float fTouchInicial = 0.0f;
	private int iTotalTouches = 0;
	private bool bHizoTap = false;
	private float fTotalTiempoTouch = 0.0f;

	private cCrearSiguientesNiveles oCreacionSiguientesNiveles ;
	public AudioSource[] audInstrucciones;
	public AudioClip[] audClipInstrucciones;

	/// <summary>
	/// Replaced by the generator's returned object after the first choice; its iEscenaActual and
	/// iSonidoReproducir index Escenarios and audClipInstrucciones, so these need indices up to 15
	/// and 22.
	/// </summary>
	private COpciones oOpciones = new COpciones();
	private bool bActivarAyudaAuditiva = true;
	private AudioSource oAudioSource = new AudioSource ();

	// Use this for initialization
	void Start () {

	
		Render = gameObject.GetComponent<SpriteRenderer>();
		fCrearEscenario();

		string sAyuda=PlayerPrefs.GetString("bAyudaAudio");
		// bool.ToString writes "True" or "False", so any other stored text, including a missing
		// key, turns help off.
		if(sAyuda != "True")
		{
			bActivarAyudaAuditiva = false;
		}
		else
		{
			bActivarAyudaAuditiva = true;
		}


		if(bActivarAyudaAuditiva)
		{
			audio.Stop();
			audio.clip = audClipInstrucciones[0];
			audio.Play();
		}



	}
	
	// Update is called once per frame
	void Update () {

		if(Input.touchCount > 0)
		{

			// While a finger stays down, an expired window is reopened here in the same frame
			// before the check below, so no choice fires during a hold.
			if(fTiempo < Time.time)
			{
				fTiempo = Time.time + 2;
				iTotalTouches = 0;
				bHizoTap = true;
				fTouchInicial = Time.time;
				fTotalTiempoTouch = 0;

			}

			int i=0;
			Touch oTouch = Input.GetTouch(i);
			if(oTouch.phase == TouchPhase.Began)
			{
				fTotalTiempoTouch = Time.time;

				i++;
			}
			else if(Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				iTotalTouches++;
				fTotalTiempoTouch = Time.time - fTotalTiempoTouch;
				if(fTotalTiempoTouch > 1.8f)
				{

					bActivarAyudaAuditiva = !bActivarAyudaAuditiva;
					PlayerPrefs.SetString("bAyudaAudio",bActivarAyudaAuditiva.ToString());

					bHizoTap = false;
				}

			}


		}

		// Example: one tap released 0.3 s into the window leaves iTotalTouches at 1, so when the
		// window ends, option 1's code is sent; counts of 0 or above 3 do nothing.
		if(bHizoTap && Time.time > fTiempo)
		{
				bHizoTap = false;
		
				switch(iTotalTouches)
				{
				case 1: oOpciones = oCreacionSiguientesNiveles.fRegresarSiguientenivel(oOpciones.iEscenaOpcion1); 
					Render.sprite = Escenarios[oOpciones.iEscenaActual];

					if(bActivarAyudaAuditiva){
						audio.Stop();
						audio.clip = audClipInstrucciones[oOpciones.iSonidoReproducir];
						audio.Play();
					}
					break;
				case 2: oOpciones = oCreacionSiguientesNiveles.fRegresarSiguientenivel(oOpciones.iEscenaOpcion2); 
					Render.sprite = Escenarios[oOpciones.iEscenaActual];

					if(bActivarAyudaAuditiva){
						audio.Stop();
						audio.clip = audClipInstrucciones[oOpciones.iSonidoReproducir];
						audio.Play();
					}
					break;
				case 3: oOpciones = oCreacionSiguientesNiveles.fRegresarSiguientenivel(oOpciones.iEscenaOpcion3); 
					Render.sprite = Escenarios[oOpciones.iEscenaActual];

					if(bActivarAyudaAuditiva){
						audio.Stop();
						audio.clip = audClipInstrucciones[oOpciones.iSonidoReproducir];
						audio.Play();
					}
					break;
				}
		}



	}



	void OnGUI()
	{
		GUIStyle myButtonStyle = new GUIStyle();
		myButtonStyle.fontSize = 60;
		myButtonStyle.normal.textColor = Color.red; 		


		GUI.Label(new Rect(10,10,1000,20),oOpciones.sDescripcionEscenario.ToString(), myButtonStyle);
		myButtonStyle.fontSize = 50;
		GUI.Label(new Rect(10,350,200,50),oOpciones.sOpcion1.ToString(), myButtonStyle);
		GUI.Label(new Rect(10,450,200,50),oOpciones.sOpcion2.ToString(), myButtonStyle);
		GUI.Label(new Rect(10,550,200,50),oOpciones.sOpcion3.ToString(), myButtonStyle);
	


	}

	private void fCrearEscenario()
	{
		oCreacionSiguientesNiveles = new cCrearSiguientesNiveles();
		oOpciones.sDescripcionEscenario = "Estas en tu casa y quieres ir al estadio \nde beisbol, ¿que decides hacer?";
		oOpciones.sOpcion1 = "1.- Sales a agarrar camion";
		oOpciones.sOpcion2 = "2.- Vas a casa de un amigo";
		oOpciones.sOpcion3 = "3.- Pides raite a un extraño";
		oOpciones.iEscenaOpcion1 = 1;
		oOpciones.iEscenaOpcion2 = 4;
		oOpciones.iEscenaOpcion3 = 5;
		Render.sprite = Escenarios[0];

	}
}
