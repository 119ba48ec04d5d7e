/*
 * Produces the next scene of the text adventure. fRegresarSiguientenivel takes the option code the
 * player chose and rolls Random.Range(0, 10). It writes the scene's text, three option labels, the
 * code each option leads to, a sprite index and a sound index into one COpciones field, then
 * returns that object. Codes 1 to 8 build scenes, 9 and 10 load levels, and other codes leave the
 * object as it was. The three event flags live as long as the instance, so earlier calls shape
 * what later calls in case 1 can pick.
 */
using UnityEngine;

public class cCrearSiguientesNiveles : MonoBehaviour {

	/// <summary>
	/// Set by either robbery scene; after that, rolls 5 to 8 in case 1 are rolled again.
	/// </summary>
	bool bAsaltaron;
	/// <summary>
	/// Set by either crash scene; after that, rolls 0 to 4 in case 1 are rolled again.
	/// </summary>
	bool bChoco;
	/// <summary>
	/// Set by the bus-not-stopping scene; roll 9 then rerolls unless crash and robbery are both set
	/// too.
	/// </summary>
	bool bNoSeParo;

	/// <summary>
	/// Loop control for fRegresarSiguientenivel: a branch that fills the scene clears it, and a
	/// branch that leaves it set asks for another roll.
	/// </summary>
	bool bRepetir=true;

	/// <summary>
	/// The only COpciones this instance writes; each call overwrites it in place, so a scene built
	/// earlier changes under anyone still holding it.
	/// </summary>
	private COpciones oOpciones = new COpciones();


	/// <summary>
	/// Starts with no event seen, so all five case 1 outcomes are open until a flag is set.
	/// </summary>
	public cCrearSiguientesNiveles()
	{
		bAsaltaron = false;
		bChoco = false;
		bNoSeParo = false;

		bRepetir = true;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The code in iOpcion comes from a previous scene's iEscenaOpcion fields, and each code
	/// matches the label that leads to it: code 3 follows every "Llamas a un amigo" option and code
	/// 8 every "Sigues tu camino al estadio" option.
	/// </summary>
	public COpciones fRegresarSiguientenivel( int iOpcion)
	{


		// The loop runs again when case 1 rolls an event whose flag is already set, so it keeps
		// rolling until it gets an event not yet seen (once crash and robbery have both happened,
		// the bus not stopping may repeat), and when case 5 rolls 6 to 9.
		bRepetir = true;
		while(bRepetir)
		{
			int iTemp;
			switch (iOpcion)
			{
			// Random.Range with ints excludes the upper bound, so iTemp is 0 to 9.
			case 1:	iTemp = Random.Range(0, 10);
				// Rolls 0, 1 and 2 (three of ten) give the crash that still reaches the centre.
				if(iTemp <= 2)
				{
					// Checking the flag before writing anything means a rejected roll leaves the
					// object untouched before the next pass.
					if(!bChoco)
					{
						oOpciones.sDescripcionEscenario = "El camion Choco, Pero continuo y llegaste al centro. \nTe golpeaste la frente por lo que traes un chichon.\n¿Que haces ahora?";
						oOpciones.sOpcion1 = "1 .- Te pones a bailar";
						oOpciones.sOpcion2 = "2 .- Vas a comer tacos.";
						oOpciones.sOpcion3 = "3 .- Sigues tu camino al estadio.";
						oOpciones.iEscenaOpcion1 = 6;//en el centro;
						oOpciones.iEscenaOpcion2 = 7;
						oOpciones.iEscenaOpcion3 = 8;//en el estadio
						oOpciones.iEscenaActual = 2;
						oOpciones.iSonidoReproducir = 1;
						bChoco = true;
						bRepetir = false;
					}
					else
					{
						bRepetir = true;
					}
				}
				else if(iTemp > 2 && iTemp <= 4)
				{
					if(!bChoco)
					{
						oOpciones.sDescripcionEscenario = "El camion Choco, Pero continuo y no pudo continuar la ruta. \n¿Que decides hacer?.";
						oOpciones.sOpcion1 = "1 .- Decides irte caminando";
						oOpciones.sOpcion2 = "2 .- Llamas a un amigo.";
						oOpciones.sOpcion3 = "3 .- Agarras otro camion.";
						oOpciones.iEscenaOpcion1 = 2;
						oOpciones.iEscenaOpcion2 = 3;
						oOpciones.iEscenaOpcion3 = 1;
						oOpciones.iEscenaActual = 1;
						oOpciones.iSonidoReproducir = 2;
						bChoco = true;
						bRepetir = false;
					}
					else
					{
						bRepetir = true;
					}


				}
				else if(iTemp > 4 && iTemp <= 6)
				{
					if(!bAsaltaron)
					{
						oOpciones.sDescripcionEscenario = "Una persona con aspecto sospechoso asalta el camion. Te quitan el dinero y los zapatos. \n\nApesar de que asaltaran el camion continuo la ruta y llegaste al centro.¿Que decides hacer?.";
						oOpciones.sOpcion1 = "1 .- Te pones a bailar";
						oOpciones.sOpcion2 = "2 .- Vas a comer tacos.";
						oOpciones.sOpcion3 = "3 .- Sigues tu camino al estadio..";
						oOpciones.iEscenaOpcion1 = 6;//en el centro;
						oOpciones.iEscenaOpcion2 = 7;
						oOpciones.iEscenaOpcion3 = 8;//en el estadio
						oOpciones.iEscenaActual = 2;
						oOpciones.iSonidoReproducir = 3;
						bAsaltaron = true;
						bRepetir = false;
					}
					else
					{
						bRepetir = true;
					}

				}
				
				else if(iTemp > 8)
				{

					// The second part keeps the loop finite: once all three flags are set, rolls 0
					// to 8 all fail their checks, and without it roll 9 would fail as well and the
					// loop would never stop.
					if(!bNoSeParo || (bChoco && bAsaltaron))
					{
						oOpciones.sDescripcionEscenario = "El camion no se paro. \n¿Que decides hacer?.";
						oOpciones.sOpcion1 = "1 .- Decides irte caminando";
						oOpciones.sOpcion2 = "2 .- Llamas a un amigo.";
						oOpciones.sOpcion3 = "3 .- Esperas otro camion.";
						oOpciones.iEscenaOpcion1 = 2;
						oOpciones.iEscenaOpcion2 = 3;
						oOpciones.iEscenaOpcion3 = 1;
						oOpciones.iEscenaActual = 4;
						oOpciones.iSonidoReproducir = 4;
						bNoSeParo = true;
						bRepetir = false;
					}
					else
					{
						bRepetir = true;
					}
				}
				else if(iTemp > 6 && iTemp <= 8)
				{
					if(!bAsaltaron)
					{
						oOpciones.sDescripcionEscenario = "Una persona con aspecto sospechoso asalta el camion. Te quitan el dinero y los zapatos. \n\nComo un pasajero llamo a la policia el camion no pudo continuar con la ruta.¿Que decides hacer?.";
						oOpciones.sOpcion1 = "1 .- Decides irte caminando";
						oOpciones.sOpcion2 = "2 .- Llamas a un amigo.";
						oOpciones.sOpcion3 = "3 .- Agarras otro camion.";
						oOpciones.iEscenaOpcion1 = 2;
						oOpciones.iEscenaOpcion2 = 3;
						oOpciones.iEscenaOpcion3 = 1;
						oOpciones.iEscenaActual = 3;
						oOpciones.iSonidoReproducir = 5;
						bAsaltaron = true;
						bRepetir = false;
					}
					else
					{
						bRepetir = true;
					}
				}
					// This break leaves only the switch; the while loop runs again whenever the
					// branch above left bRepetir set.
					break;
			// Case 2 never rerolls: rolls 0 to 5 (six of ten) arrive without trouble with sound 6,
			// rolls 6 to 9 are robbed with sound 22, and both then get the same centre options and
			// sprite 2.
			case 2:	iTemp = Random.Range(0, 10);
				if(iTemp <= 5)
				{
					oOpciones.sDescripcionEscenario = "Llegas al centro sin problemas, pero un poco acalorado.¿Que decides hacer?.";
					oOpciones.iSonidoReproducir = 6;
				}
				else
				{
					oOpciones.sDescripcionEscenario = "Llegas al centro pero unos cholos te asaltan \ny de paso te golpean por no no traer mucho dinero.\n¿Que decides hacer?.";
					oOpciones.iSonidoReproducir = 22;
				}
				oOpciones.sOpcion1 = "1 .- Te pones a bailar";
				oOpciones.sOpcion2 = "2 .- Vas a comer tacos.";
				oOpciones.sOpcion3 = "3 .- Sigues tu camino al estadio.";
				oOpciones.iEscenaOpcion1 = 6;//en el centro;
				oOpciones.iEscenaOpcion2 = 7;
				oOpciones.iEscenaOpcion3 = 8;//en el estadio
				oOpciones.iEscenaActual = 2;
				bRepetir = false;


				break;
			// Rolls 0 to 5 (six of ten): the friend doesn't answer; 6 and 7: the friend answers
			// but can't come; 8 and 9: the friend drives you to the centre, which brings the
			// centre options.
			case 3:	iTemp = Random.Range(0, 10);
				if(iTemp <= 5)
				{
					oOpciones.sDescripcionEscenario = "Tu amigo no te contesto la llamada.¿Que haces ahora?";
					oOpciones.sOpcion1 = "1 .- Agarras camion.";
					oOpciones.sOpcion2 = "2 .- Decides irte caminando.";
					oOpciones.sOpcion3 = "3 .- Pides raite.";
					oOpciones.iEscenaOpcion1 = 1;
					oOpciones.iEscenaOpcion2 = 2;
					oOpciones.iEscenaOpcion3 = 5;
					oOpciones.iEscenaActual = 4;
					oOpciones.iSonidoReproducir = 7;
					bRepetir = false;
				}
				else if(iTemp > 5 && iTemp <= 7)
				{
					oOpciones.sDescripcionEscenario = "Tu amigo te contesta pero te dice que no puede ir por ti \n¿Que haces ahora?";
					oOpciones.sOpcion1 = "1 .- Agarras camion.";
					oOpciones.sOpcion2 = "2 .- Decides irte caminando.";
					oOpciones.sOpcion3 = "3 .- Pides raite.";
					oOpciones.iEscenaOpcion1 = 1;
					oOpciones.iEscenaOpcion2 = 2;
					oOpciones.iEscenaOpcion3 = 5;
					oOpciones.iEscenaActual = 5;
					oOpciones.iSonidoReproducir = 8;
					bRepetir = false;
				}
				else
				{
					oOpciones.sDescripcionEscenario = "Tu amigo te contesta y te hace el favor de llevarte al centro \n¿Que haces ahora?";
					oOpciones.sOpcion1 = "1 .- Te pones a bailar";
					oOpciones.sOpcion2 = "2 .- Vas a comer tacos.";
					oOpciones.sOpcion3 = "3 .- Sigues tu camino al estadio.";
					oOpciones.iEscenaOpcion1 = 6;
					oOpciones.iEscenaOpcion2 = 7;
					oOpciones.iEscenaOpcion3 = 8;
					oOpciones.iEscenaActual = 7;
					oOpciones.iSonidoReproducir = 9;
					bRepetir = false;
				}
				bRepetir = false;
				break;
			// Roll 4 fits neither of the first two tests (below 4, or 5 and 6), so rolls 4 and 7
			// to 9, four of ten, reach the last branch.
			case 4:	iTemp = Random.Range(0, 10);
				if(iTemp < 4)
				{
					oOpciones.sDescripcionEscenario = "Tu amigo no esta en su casa, debiste de haber llamado antes.¿Que decides hacer?.";
					oOpciones.sOpcion1 = "1 .- Agarras camion";
					oOpciones.sOpcion2 = "2 .- Decides irte caminando.";
					oOpciones.sOpcion3 = "3 .- Pides raite.";
					oOpciones.iEscenaOpcion1 = 1;//en el 1.-;
					oOpciones.iEscenaOpcion2 = 2;// 2.-
					oOpciones.iEscenaOpcion3 = 5;// 3.-
					oOpciones.iSonidoReproducir = 10;
					oOpciones.iEscenaActual = 8;
					bRepetir = false;
				}
				else if(iTemp > 4 && iTemp < 7)
				{
					oOpciones.sDescripcionEscenario = "Encontraste a tu amigo, pero no quiere ir porque trae chorro.¿Que decides hacer?.";
					oOpciones.sOpcion1 = "1 .- Agarras camion";
					oOpciones.sOpcion2 = "2 .- Decides irte caminando.";
					oOpciones.sOpcion3 = "3 .- Pides raite.";
					oOpciones.iEscenaOpcion1 = 1;//en el 1.-;
					oOpciones.iEscenaOpcion2 = 2;// 2.-
					oOpciones.iEscenaOpcion3 = 5;// 3.-
					oOpciones.iEscenaActual = 9;
					oOpciones.iSonidoReproducir = 11;
					bRepetir = false;
				}
				else
				{
					oOpciones.sDescripcionEscenario = "Tu amigo se porta bien camarada y te lleva al centro.¿Que decides hacer?.";
					oOpciones.sOpcion1 = "1 .- Te pones a bailar";
					oOpciones.sOpcion2 = "2 .- Vas a comer tacos.";
					oOpciones.sOpcion3 = "3 .- Sigues tu camino al estadio.";
					oOpciones.iEscenaOpcion1 = 6;//en el 1.-;
					oOpciones.iEscenaOpcion2 = 7;// 2.-
					oOpciones.iEscenaOpcion3 = 8;// 3.-
					oOpciones.iEscenaActual = 7;
					oOpciones.iSonidoReproducir = 12;
					bRepetir = false;
				}
				break;
			// Rolls 6 to 9 match no branch and leave bRepetir set, so the loop rolls again.
			case 5:	iTemp = Random.Range(0, 10);
				// Each accepted range covers two rolls and 6 to 9 reroll, so each of the three
				// outcomes ends up with one chance in three.
				if(iTemp < 2)
				{
					oOpciones.sDescripcionEscenario = "Se paro un buen Samaritano y te dejo en el centro.¿Que decides hacer?.";
					oOpciones.sOpcion1 = "1 .- Te pones a bailar";
					oOpciones.sOpcion2 = "2 .- Vas a comer tacos.";
					oOpciones.sOpcion3 = "3 .- Sigues tu camino al estadio.";
					oOpciones.iEscenaOpcion1 = 6;//en el centro;
					oOpciones.iEscenaOpcion2 = 7;
					oOpciones.iEscenaOpcion3 = 8;//en el estadio
					oOpciones.iEscenaActual = 2;
					oOpciones.iSonidoReproducir = 13;
					bRepetir = false;
				}
				else if(iTemp >= 2 && iTemp < 4)
				{
					oOpciones.sDescripcionEscenario = "Se paro un pilluelo y en cuanto te subes te asalta.¿Que decides hacer?.";
					oOpciones.sOpcion1 = "1 .- Agarras camion";
					oOpciones.sOpcion2 = "2 .- Decides irte caminando.";
					oOpciones.sOpcion3 = "3 .- Llamas a un amigo.";
					oOpciones.iEscenaOpcion1 = 1;//en el 1.- /camiones;
					oOpciones.iEscenaOpcion2 = 2;// 2.- caminado
					oOpciones.iEscenaOpcion3 = 3;// 3.- amigo
					oOpciones.iEscenaActual = 10;
					oOpciones.iSonidoReproducir = 14;
					bRepetir = false;
				}
				else if(iTemp >= 4 && iTemp < 6)
				{
					oOpciones.sDescripcionEscenario = "Se paro trollaso y te dejo al otro lado de la ciudad.¿Que decides hacer?.";
					oOpciones.sOpcion1 = "1 .- Agarras camion";
					oOpciones.sOpcion2 = "2 .- Decides irte caminando.";
					oOpciones.sOpcion3 = "3 .- Llamas a un amigo.";
					oOpciones.iEscenaOpcion1 = 1;//en el 1.- /camiones;
					oOpciones.iEscenaOpcion2 = 2;// 2.- caminado
					oOpciones.iEscenaOpcion3 = 3;// 3.- amigo
					oOpciones.iEscenaActual = 11;
					oOpciones.iSonidoReproducir = 15;
					bRepetir = false;
				}
				break;

			// Cases 6 to 8 are endings: each splits evenly, rolls 0 to 4 against 5 to 9, and
			// points option 1 to code 9 and option 2 to code 10, which the default branch turns
			// into level loads.
			case 6:	iTemp = Random.Range(0, 10);
				if(iTemp < 5)
				{
					oOpciones.sDescripcionEscenario = "La gente al verte bailar te da dinero y te haces rico. \nCompras un lambogini para ir a disfrutar del juego \nen tu nuevo palco.";
					oOpciones.sOpcion1 = "1 .- Para Jugar de Nuevo";
					oOpciones.sOpcion2 = "2 .- Para Salir al Menu.";
					// An empty third option leaves the third label blank; code 0 makes a third tap
					// keep this scene.
					oOpciones.sOpcion3 = "";
					oOpciones.iEscenaOpcion1 = 9;
					oOpciones.iEscenaOpcion2 = 10;
					oOpciones.iEscenaOpcion3 = 0;
					oOpciones.iEscenaActual = 12;
					oOpciones.iSonidoReproducir = 16;
					bRepetir = false;
				}
				else
				{
					oOpciones.sDescripcionEscenario = "Tu baile fue demaciado SEXY y te encerraron,pero al menos puedes ver el juego desde la carcel.";
					oOpciones.sOpcion1 = "1 .- Para Jugar de Nuevo";
					oOpciones.sOpcion2 = "2 .- Para Salir al Menu.";
					oOpciones.sOpcion3 = "";
					oOpciones.iEscenaOpcion1 = 9;
					oOpciones.iEscenaOpcion2 = 10;
					oOpciones.iEscenaOpcion3 = 0;
					oOpciones.iEscenaActual = 13;
					oOpciones.iSonidoReproducir = 17;
					bRepetir = false;
				}

				break;
			case 7:	iTemp = Random.Range(0, 10);
				if(iTemp < 5)
				{
					oOpciones.sDescripcionEscenario = "Te da chorrillo y te pierder el juego, luego te enteras \nque fie el mejor jeugo de la historia.";
					oOpciones.sOpcion1 = "1 .- Para Jugar de Nuevo";
					oOpciones.sOpcion2 = "2 .- Para Salir al Menu.";
					oOpciones.sOpcion3 = "";
					oOpciones.iEscenaOpcion1 = 9;
					oOpciones.iEscenaOpcion2 = 10;
					oOpciones.iEscenaOpcion3 = 0;
					oOpciones.iEscenaActual = 9;
					oOpciones.iSonidoReproducir = 18;
					bRepetir = false;
				}
				else
				{
					oOpciones.sDescripcionEscenario = "Como los tacos estaban Suculentos, no fuiste al estadio \npero disfrutaste tus tacos";
					oOpciones.sOpcion1 = "1 .- Para Jugar de Nuevo";
					oOpciones.sOpcion2 = "2 .- Para Salir al Menu.";
					oOpciones.sOpcion3 = "";
					oOpciones.iEscenaOpcion1 = 9;
					oOpciones.iEscenaOpcion2 = 10;
					oOpciones.iEscenaOpcion3 = 0;
					oOpciones.iEscenaActual = 14;
					oOpciones.iSonidoReproducir = 19;
					bRepetir = false;
				}

				break;
			// The first outcome sets sprite index 2, the same one the centre scenes use, so
			// changing that sprite changes both.
			case 8:	iTemp = Random.Range(0, 10);
				if(iTemp < 5)
				{
					oOpciones.sDescripcionEscenario = "Llegas sin problemas al estadio y disfrutas comodamente \nel mejor juego de la historia.";
					oOpciones.sOpcion1 = "1 .- Para Jugar de Nuevo";
					oOpciones.sOpcion2 = "2 .- Para Salir al Menu.";
					oOpciones.sOpcion3 = "";
					oOpciones.iEscenaOpcion1 = 9;
					oOpciones.iEscenaOpcion2 = 10;
					oOpciones.iEscenaOpcion3 = 0;
					oOpciones.iEscenaActual = 2;
					oOpciones.iSonidoReproducir = 20;
					bRepetir = false;
				}
				else
				{
					oOpciones.sDescripcionEscenario = "Mientras caminabas y veias bailar al Doctorsito de la botarga\nte atropeyan justo en la entrada del estadio y te pierdes el juego para luego enterarte\nde que fue el mejor juego de la historia.";
					oOpciones.sOpcion1 = "1 .- Para Jugar de Nuevo";
					oOpciones.sOpcion2 = "2 .- Para Salir al Menu.";
					oOpciones.sOpcion3 = "";
					oOpciones.iEscenaOpcion1 = 9;
					oOpciones.iEscenaOpcion2 = 10;
					oOpciones.iEscenaOpcion3 = 0;
					oOpciones.iEscenaActual = 15;
					oOpciones.iSonidoReproducir = 21;
					bRepetir = false;
				}

				break;
			// Code 9 loads level 1, the level the menu's single tap opens, and code 10 loads level
			// 0; any other code matches no branch and writes no field.
			default : if(iOpcion == 9)
				{
					Application.LoadLevel(1); 
				}
				else if(iOpcion == 10)
				{
					Application.LoadLevel(0); 	
				}
				// Cleared for every code that lands here, so an unlisted code returns at once
				// instead of looping.
				bRepetir = false;
				break;
			}



		}
		

		// Returns the field itself, not a copy.
		return oOpciones;
	}
}
