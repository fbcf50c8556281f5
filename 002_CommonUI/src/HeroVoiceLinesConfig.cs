/// <summary>
/// A row of the hero voice table: the lines a hero says.
/// </summary>
public class HeroVoiceLinesConfig
{
    public int HeroID { get; set; }
    public string Lines { get; set; }
}
