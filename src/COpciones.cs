/// <summary>
/// Holds one scene: its text, three option labels, the option code each label leads to, and sprite
/// and sound indices.
/// </summary>
public class COpciones
{
	public COpciones()
	{
	}
	public string sDescripcionEscenario { get; set; }
	public string sOpcion1 { get; set; }
	public string sOpcion2 { get; set; }
	public string sOpcion3 { get; set; }
	public int iEscenaOpcion1 { get; set; }
	public int iEscenaOpcion2 { get; set; }
	public int iEscenaOpcion3 { get; set; }
	public int iEscenaActual { get; set; }
	public int iSonidoReproducir { get; set; }
}
