/// <summary>
/// A row of the star-up table: the souls needed to go up from Star.
/// </summary>
public class StarUpConfig
{
    public int Star { get; set; }
    public int StarUp { get; set; }
}
