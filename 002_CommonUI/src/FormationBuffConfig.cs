/// <summary>
/// A row of the formation buff table; its quality picks the level-up table.
/// </summary>
public class FormationBuffConfig
{
    public string ID { get; set; }
    public string Name { get; set; }
    public int qColorId { get; set; }
}
