using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Pruebas
{
	/// <summary>
	/// First option label of the story scene, used to tell that level 1 has loaded.
	/// </summary>
	private const string sOpcionCamion = "1.- Sales a agarrar camion";
	private const string sJugarMenu = "Toque la pantalla 1 Vez Para Jugar";

	// Starts a scene as the host does and plays each gesture line.
	private static Motor fJugar(string sEscena, params string[] aLineas)
	{
		Motor oMotor = new Motor();
		oMotor.fCargarEscena(sEscena);
		foreach (string sLinea in aLineas)
		{
			oMotor.fGestos(sLinea);
		}
		return oMotor;
	}

	[Fact]
	public void MenuNarraYUnToqueAbreLaHistoria()
	{
		// With no gesture lines, only Start and the first frame have run, so the labels and clip
		// come from that frame.
		Motor oMotor = fJugar("0");
		Assert.Equal(new[] { sJugarMenu, "Toque la pantalla 2 Veces para salir", "Ayuda Visual Activada" }, GUI.oEtiquetas);
		Assert.Equal("Narracion del menu", AudioSource.oClipIniciado.name);
		oMotor.fGestos("tap");
		Assert.Contains(sOpcionCamion, GUI.oEtiquetas);
	}

	[Fact]
	public void MenuSaleConDosToques()
	{
		// Once Quit is called, fCorrerCuadro runs no more frames, so the labels from the last
		// frame drawn stay in the list.
		fJugar("0", "tap tap");
		Assert.True(Application.bSalir);
		Assert.Contains(sJugarMenu, GUI.oEtiquetas);
	}

	[Fact]
	public void PresionLargaCambiaLaNarracionYCancelaElToque()
	{
		Motor oMotor = fJugar("0", "hold");
		Assert.Equal("False", PlayerPrefs.GetString("bAyudaAudio"));
		Assert.Contains("Ayuda Visual Desactivada", GUI.oEtiquetas);
		Assert.False(Application.bSalir);
		oMotor.fGestos("tap");
		Assert.Contains(sOpcionCamion, GUI.oEtiquetas);
		// fGestos clears the clip at the start of each line, so Null means nothing was played
		// during this tap.
		Assert.Null(AudioSource.oClipIniciado);
	}

	[Fact]
	public void HistoriaMuestraLaEscenaInicialYLuegoLaDelCamion()
	{
		Motor oMotor = fJugar("0", "tap");
		Assert.EndsWith("[imagen: Escenario 0]\n[sonido: Narracion 0]", oMotor.fEstado());
		oMotor.fGestos("tap");
		// The next scene is drawn at random, so any of these names is accepted.
		Assert.Contains(oMotor.oEscena.GetComponent<SpriteRenderer>().sprite.name, new[] { "Escenario 1", "Escenario 2", "Escenario 3", "Escenario 4" });
		Assert.Contains(AudioSource.oClipIniciado.name, new[] { "Narracion 1", "Narracion 2", "Narracion 3", "Narracion 4", "Narracion 5" });
		Assert.Contains(GUI.oEtiquetas, sEtiqueta => sEtiqueta.StartsWith("El camion") || sEtiqueta.StartsWith("Una persona con aspecto sospechoso"));
	}

	[Fact]
	public void SinPreferenciaNoHayNarracionHastaUnaPresionLarga()
	{
		// Clears any value a previous test left, so the scene starts with no preference.
		PlayerPrefs.DeleteKey("bAyudaAudio");
		Motor oMotor = fJugar("1");
		Assert.Null(AudioSource.oClipIniciado);
		oMotor.fGestos("hold");
		Assert.Equal("True", PlayerPrefs.GetString("bAyudaAudio"));
		Assert.Null(AudioSource.oClipIniciado);
		oMotor.fGestos("tap");
		Assert.NotNull(AudioSource.oClipIniciado);
	}

	[Theory]
	[InlineData("tap", sOpcionCamion)]
	[InlineData("tap tap", sJugarMenu)]
	public void FinalLlevaAOtroJuegoOAlMenu(string sLinea, string sEtiqueta)
	{
		// Friend's house (code 4); walking (code 2) reaches the centre unless the friend already did.
		Motor oMotor = fJugar("0", "tap", "tap tap");
		if (!GUI.oEtiquetas.Contains("1 .- Te pones a bailar"))
		{
			oMotor.fGestos("tap tap");
		}
		oMotor.fGestos("tap");
		Assert.Contains("1 .- Para Jugar de Nuevo", GUI.oEtiquetas);
		oMotor.fGestos(sLinea);
		Assert.Contains(sEtiqueta, GUI.oEtiquetas);
	}

	[Fact]
	public void PedirRaiteSiempreLlevaAOtraEscena()
	{
		// Repeated to cover different random draws.
		for (int i = 0; i < 30; i++)
		{
			fJugar("0", "tap", "tap tap tap");
			Assert.Equal(4, GUI.oEtiquetas.Count);
			Assert.StartsWith("Se paro", GUI.oEtiquetas[0]);
		}
	}

	[Fact]
	public void CadaCodigoDaTextoEImagenYSonidoExistentes()
	{
		for (int i = 0; i < 50; i++)
		{
			for (int iCodigo = 1; iCodigo <= 8; iCodigo++)
			{
				COpciones oOpciones = new cCrearSiguientesNiveles().fRegresarSiguientenivel(iCodigo);
				Assert.NotNull(oOpciones.sDescripcionEscenario);
				// These ranges match the 16 sprites and 23 clips that Motor builds for level 1.
				Assert.InRange(oOpciones.iEscenaActual, 0, 15);
				Assert.InRange(oOpciones.iSonidoReproducir, 0, 22);
			}
		}
	}

	[Fact]
	public void ChoqueYAsaltoNoSeRepitenEnUnJuego()
	{
		// Four bus rides a game: once crash and assault have happened, the bus not stopping is left.
		Assert.True(Task.Run(() =>
		{
			for (int i = 0; i < 100; i++)
			{
				cCrearSiguientesNiveles oNiveles = new cCrearSiguientesNiveles();
				List<int> oSonidos = new List<int>();
				for (int iViaje = 0; iViaje < 4; iViaje++)
				{
					oSonidos.Add(oNiveles.fRegresarSiguientenivel(1).iSonidoReproducir);
				}
				// Of four rides, at most one falls in 0–2 and at most one is 3 or 5, so at least
				// two must be 4.
				Assert.True(oSonidos.FindAll(iSonido => iSonido <= 2).Count <= 1);
				Assert.True(oSonidos.FindAll(iSonido => iSonido == 3 || iSonido == 5).Count <= 1);
				Assert.Contains(4, oSonidos);
			}
		}).Wait(10000));
	}

	[Fact]
	public void TrasLlamarAlAmigoCadaOpcionLlevaASuEtiqueta()
	{
		// Maps each option label to the code it must lead to; a label not listed here makes the
		// lookup throw.
		Dictionary<string, int> oCodigos = new Dictionary<string, int>
		{
			{ "1 .- Agarras camion.", 1 }, { "2 .- Decides irte caminando.", 2 }, { "3 .- Pides raite.", 5 },
			{ "1 .- Te pones a bailar", 6 }, { "2 .- Vas a comer tacos.", 7 }, { "3 .- Sigues tu camino al estadio.", 8 }
		};
		for (int i = 0; i < 200; i++)
		{
			COpciones oOpciones = new cCrearSiguientesNiveles().fRegresarSiguientenivel(3);
			Assert.Equal(oCodigos[oOpciones.sOpcion1], oOpciones.iEscenaOpcion1);
			Assert.Equal(oCodigos[oOpciones.sOpcion2], oOpciones.iEscenaOpcion2);
			Assert.Equal(oCodigos[oOpciones.sOpcion3], oOpciones.iEscenaOpcion3);
		}
	}

	[Fact]
	public void ContadorCuentaLosToquesDeCadaVentana()
	{
		Motor oMotor = fJugar("ContadorTouch", "tap tap");
		// The first label is "no touch"; the second is the number of taps in the window.
		Assert.Equal(new[] { "no touch", "2" }, GUI.oEtiquetas);
		oMotor.fGestos("tap");
		Assert.Equal(new[] { "no touch", "1" }, GUI.oEtiquetas);
	}
}
