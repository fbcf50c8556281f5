/// <summary>
/// A row of the PvE stage table. DropItems lists the item ids the stage drops, '|'-separated.
/// </summary>
public class PvEStageConfig
{
    public int ID { get; set; }
    public string Name { get; set; }
    public string StagePNG { get; set; }
    public int ChapterID { get; set; }
    public Constants.PvEDifficultyType DiffType { get; set; }
    public string DropItems { get; set; }
}
