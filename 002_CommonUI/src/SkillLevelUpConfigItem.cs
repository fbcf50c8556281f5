/// <summary>
/// A row of the skill level-up table: the hero level at which the skill in slot SkillIndex can
/// reach Level.
/// </summary>
public class SkillLevelUpConfigItem
{
    public int Level { get; set; }
    public int SkillIndex { get; set; }
    public int HeroLv { get; set; }
}
