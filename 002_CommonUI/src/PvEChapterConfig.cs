/// <summary>
/// A row of the PvE chapter table.
/// </summary>
public class PvEChapterConfig
{
    public int ID { get; set; }
    public string SceneName { get; set; }
    public int Diff { get; set; }
}
