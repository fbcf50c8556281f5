/// <summary>
/// A 108x108 icon of a hero template or of an item (its picture, frame colour and count).
/// </summary>
public class MFUIIcon108 : MFUIQualityBox
{
    private HeroConfig mHero;

    public MFUIIcon108() : base("MFUIIcon108", 108)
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

    /// <summary>Shows a prop or an equipment by its config; null clears the icon.</summary>
    public void SetItem(Item item)
    {
        PropsItemData props = item as PropsItemData;
        if (props != null && props.propsConfig != null)
        {
            HeroImageName = props.propsConfig.Icon;
            QualityInt = props.propsConfig.ColorId;
            return;
        }
        HeroImageName = null;
    }
}
