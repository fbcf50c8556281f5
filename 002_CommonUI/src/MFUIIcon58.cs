/// <summary>
/// A 58x58 hero head with a count label that scripts colour and size.
/// </summary>
public class MFUIIcon58 : MFUIQualityBox
{
    private HeroConfig mHero;

    public MFUIIcon58() : base("MFUIIcon58", 58)
    {
    }

    public HeroConfig Hero
    {
        get { return mHero; }
        set
        {
            mHero = value;
            ShowConfig(value);
        }
    }
}
