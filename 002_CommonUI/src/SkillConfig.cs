/// <summary>
/// A row of the skill table.
/// </summary>
public class SkillConfig
{
    public int ID { get; set; }
    public string Name { get; set; }
    public string Icon { get; set; }
}
