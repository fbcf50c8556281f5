/// <summary>
/// What a star-up (shengxing) shows; only TabUIHeroValue's field and its wrapper name it, and no
/// caller reads a member yet.
/// </summary>
public class ShengXingContent
{
}
