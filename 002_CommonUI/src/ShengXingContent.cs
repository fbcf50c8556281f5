/// <summary>
/// What a star-up (shengxing) shows: the hero, its stars before and after.
/// </summary>
public class ShengXingContent
{
    public HeroData hero;
    public int fromStar;
    public int toStar;
}
