/// <summary>
/// A lead (master) skill a formation position carries: the skill template and where it sits.
/// </summary>
public class MasterSkillConfig
{
    public int ID { get; set; }
    public int TemplateID { get; set; }
    public int Pos { get; set; }
}
