/// <summary>
/// The head of one of the player's heroes (108x108): quality frame, stars and level.
/// </summary>
public class MFUIMyHeroIcon108 : MFUIQualityBox
{
    private HeroData mHero;

    public MFUIMyHeroIcon108() : base("MFUIMyHeroIcon108", 108)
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

    /// <summary>Shows the hero's level as it stands now.</summary>
    public void refreshLevel()
    {
        setLevel(mHero != null && mHero.heroView != null ? mHero.heroView.level : 0);
    }
}
