/*
 * Runs the start menu with a 2-second tap window: one tap stops the music and loads level 1, two
 * taps quit, and a press held over 1.8 seconds toggles the audio-help flag in PlayerPrefs. Start
 * resets that flag to "True" each time the menu opens. OnGUI reads the flag back every frame, so
 * the shown status changes as soon as the flag is toggled.
 */
using UnityEngine;

public class MenuPrincipal : MonoBehaviour {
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

	private COpciones oOpciones = new COpciones();
	private bool bActivarAyudaAuditiva = true;
	private AudioSource oAudioSource = new AudioSource ();

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("bAyudaAudio", "True");
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0)
		{
			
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
				// Example: press at 5.0 s and release at 6.9 s gives 1.9, over 1.8, so help flips
				// and the pending tap is dropped.
				if(fTotalTiempoTouch > 1.8f)
				{
					
					bActivarAyudaAuditiva = !bActivarAyudaAuditiva;
					PlayerPrefs.SetString("bAyudaAudio",bActivarAyudaAuditiva.ToString());
					
					bHizoTap = false;
				}
				
			}
			
			
		}
		
		if(bHizoTap && Time.time > fTiempo)
		{
			bHizoTap = false;
			
			// Counts of 0 or above 2 just close the window.
			switch(iTotalTouches)
			{
			case 1: 
			{
				audio.Stop();
				Application.LoadLevel(1); 
				break;}
			case 2: {Application.Quit(); break;}
			}
		}
	}
	
	
	void OnGUI()
	{
		GUIStyle myButtonStyle = new GUIStyle();
		myButtonStyle.fontSize = 50;
		myButtonStyle.normal.textColor = Color.red; 	
		

		
		GUI.Label(new Rect(10,400,1000,20),"Toque la pantalla 1 Vez Para Jugar", myButtonStyle);
		GUI.Label(new Rect(10,550,1000,20),"Toque la pantalla 2 Veces para salir", myButtonStyle);
		
		string sAyuda=PlayerPrefs.GetString("bAyudaAudio");
		if(sAyuda=="True")
		{
			GUI.Label(new Rect(10,10,1000,20),"Ayuda Visual Activada", myButtonStyle);
		}
		else
		{
			GUI.Label(new Rect(10,10,1000,20),"Ayuda Visual Desactivada", myButtonStyle);
		}
		
	}
}
