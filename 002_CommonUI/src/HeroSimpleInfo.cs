/// <summary>
/// What a hero was before a fight (level, exp, star), to show what the fight gave.
/// </summary>
public class HeroSimpleInfo
{
    public string id;
    public int level;
    public int exp;
    public int star;
}
