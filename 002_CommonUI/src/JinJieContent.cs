/// <summary>
/// What a quality advance (jinjie) shows: the hero, its colour before and after.
/// </summary>
public class JinJieContent
{
    public HeroData hero;
    public int fromColor;
    public int toColor;
}
