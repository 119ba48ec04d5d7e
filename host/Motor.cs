// Host program standing in for the Unity engine's player: it builds the game's scenes with blank
// placeholder art, runs frames on a simulated clock, turns typed gestures into touches and prints
// what is drawn, shown and played.
using System;
using UnityEngine;

public class Motor
{
	public const float fCuadro = 0.05f;

	public GameObject oEscena;

	public Motor()
	{
		Time.time = 0;
		Application.iNivelPorCargar = -1;
		Application.bSalir = false;
		AudioSource.oClipIniciado = null;
	}

	// Builds level 0 (menu), level 1 (story) or the touch counter's scene, then calls Start and runs
	// one frame.
	public void fCargarEscena(string sEscena)
	{
		oEscena = new GameObject();
		if (sEscena == "ContadorTouch")
		{
			oEscena.AddComponent<ContadorTouch>();
		}
		else if (sEscena == "1")
		{
			oEscena.AddComponent<SpriteRenderer>();
			oEscena.AddComponent<AudioSource>();
			cMaster oMaster = oEscena.AddComponent<cMaster>();
			// The builder's indexes reach sprite 15 and clip 22.
			oMaster.Escenarios = new Sprite[16];
			for (int i = 0; i < oMaster.Escenarios.Length; i++)
			{
				oMaster.Escenarios[i] = new Sprite { name = "Escenario " + i };
			}
			oMaster.audClipInstrucciones = new AudioClip[23];
			for (int i = 0; i < oMaster.audClipInstrucciones.Length; i++)
			{
				oMaster.audClipInstrucciones[i] = new AudioClip { name = "Narracion " + i };
			}
		}
		else
		{
			oEscena.AddComponent<AudioSource>().clip = new AudioClip { name = "Narracion del menu" };
			oEscena.AddComponent<MenuPrincipal>();
		}
		oEscena.SendMessage("Start");
		fCorrerCuadro();
	}

	// One frame: Update, then OnGUI, then the level that LoadLevel asked for. None after Quit.
	private void fCorrerCuadro(params TouchPhase[] aFases)
	{
		if (Application.bSalir)
		{
			return;
		}
		Time.time += fCuadro;
		Input.touches = Array.ConvertAll(aFases, eFase => new Touch { phase = eFase });
		oEscena.SendMessage("Update");
		GUI.oEtiquetas.Clear();
		oEscena.SendMessage("OnGUI");
		int iNivel = Application.iNivelPorCargar;
		Application.iNivelPorCargar = -1;
		if (iNivel >= 0)
		{
			fCargarEscena(iNivel.ToString());
		}
	}

	// Plays one line of gestures: "tap" is down and up within 0.1 s, "hold" is down for 1.9 s; other
	// words are skipped. Then lets the two-second window close.
	public void fGestos(string sLinea)
	{
		AudioSource.oClipIniciado = null;
		foreach (string sGesto in sLinea.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			if (sGesto != "tap" && sGesto != "hold")
			{
				continue;
			}
			int iCuadrosAbajo = sGesto == "hold" ? 38 : 2;
			fCorrerCuadro(TouchPhase.Began);
			for (int i = 1; i < iCuadrosAbajo; i++)
			{
				fCorrerCuadro(TouchPhase.Stationary);
			}
			fCorrerCuadro(TouchPhase.Ended);
			fCorrerCuadro();
		}
		for (int i = 0; i < 42; i++)
		{
			fCorrerCuadro();
		}
	}

	// The labels drawn in the last frame, the sprite shown and the clip started by the last line.
	public string fEstado()
	{
		string sEstado = string.Join("\n", GUI.oEtiquetas);
		SpriteRenderer oRender = oEscena.GetComponent<SpriteRenderer>();
		if (oRender != null)
		{
			sEstado += "\n[imagen: " + oRender.sprite.name + "]";
		}
		return sEstado + "\n[sonido: " + (AudioSource.oClipIniciado == null ? "ninguno" : AudioSource.oClipIniciado.name) + "]";
	}

	public static void Main(string[] args)
	{
		Motor oMotor = new Motor();
		oMotor.fCargarEscena(args.Length > 0 ? args[0] : "0");
		Console.WriteLine(oMotor.fEstado());
		string sLinea;
		while ((sLinea = Console.ReadLine()) != null)
		{
			oMotor.fGestos(sLinea);
			if (Application.bSalir)
			{
				Console.WriteLine("[salir]");
				return;
			}
			Console.WriteLine("----\n" + oMotor.fEstado());
		}
	}
}
