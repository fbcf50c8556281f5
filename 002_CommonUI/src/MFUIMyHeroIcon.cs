/// <summary>
/// The head of one of the player's heroes (96x96): quality frame, stars and level.
/// </summary>
public class MFUIMyHeroIcon : MFUIQualityBox
{
    private HeroData mHero;

    public MFUIMyHeroIcon() : base("MFUIMyHeroIcon", 96)
    {
    }

    public HeroData Hero
    {
        get { return mHero; }
        set
        {
            mHero = value;
            ShowHero(value);
        }
    }

    /// <summary>Shows a level at the corner; 0 or less hides it.</summary>
    public void setLevel(int level)
    {
        Level = level;
        cavLevel.Visible = level > 0;
    }
}
