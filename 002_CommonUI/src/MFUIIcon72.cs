using CommonUI.Editor.UI;

/// <summary>
/// A 72x72 icon for lists: a hero template or an item, with marks for "equipped", "picked"
/// (the tick) and "reminder".
/// </summary>
public class MFUIIcon72 : MFUIQualityBox
{
    public UEImageBox img_yizhuangbei;
    public UEImageBox img_gou;
    public UECanvas cav_tb7272xing;
    public UEImageBox img_tixing;
    private HeroConfig mHero;

    public MFUIIcon72() : base("MFUIIcon72", 72)
    {
        img_yizhuangbei = mRoot.GetUI("img_yizhuangbei") as UEImageBox;
        img_gou = mRoot.GetUI("img_gou") as UEImageBox;
        img_tixing = mRoot.GetUI("img_tixing") as UEImageBox;
        cav_tb7272xing = mCavStar;
        img_yizhuangbei.Visible = false;
        img_gou.Visible = false;
        img_tixing.Visible = false;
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

    /// <summary>The tick that marks a picked icon.</summary>
    public bool XuanzhongGouShow
    {
        get { return img_gou.Visible; }
        set { img_gou.Visible = value; }
    }

    public void setYizhuangbeiShow(bool show)
    {
        img_yizhuangbei.Visible = show;
    }

    /// <summary>Shows an item record: its count (the template's picture is the item id).</summary>
    public void SetItem(KKSG.Item item)
    {
        HeroImageName = item != null ? item.ItemID.ToString() : null;
        Num = item != null ? item.ItemCount : 0;
    }

    /// <summary>Scales the icon to the given size.</summary>
    public void SetAllExpectedSize(float width, float height)
    {
        ScaleX = width / mRoot.Width;
        ScaleY = height / mRoot.Height;
    }
}
