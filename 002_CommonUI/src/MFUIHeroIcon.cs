using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Layout;

/// <summary>
/// A tappable hero head (96x96): one of the player's heroes or a template, with the boss mark,
/// the "recommended" mark and the plus that invites to fill an empty slot.
/// </summary>
public class MFUIHeroIcon : MFUIClickableQualityBox
{
    public UEImageBox mImagePlus;
    private UEImageBox mImgBoss;
    private UEImageBox mImgRecommend;
    private HeroData mHero;
    private HeroConfig mConfig;

    public MFUIHeroIcon() : base("MFUIHeroIcon", 96)
    {
        mImagePlus = mRoot.GetUI("img_plus") as UEImageBox;
        mImgBoss = mRoot.GetUI("img_boss") as UEImageBox;
        mImgRecommend = mRoot.GetUI("img_tuijian") as UEImageBox;
        mImgBoss.Visible = false;
        mImgRecommend.Visible = false;
    }

    public MFUIHeroIcon(HeroData hero) : this()
    {
        Hero = hero;
    }

    /// <summary>The player's hero shown; null shows the empty slot with its plus.</summary>
    public HeroData Hero
    {
        get { return mHero; }
        set
        {
            mHero = value;
            mConfig = value != null ? value.heroConfig : null;
            mImagePlus.Visible = value == null;
            ShowHero(value);
        }
    }

    public HeroConfig HeroConfig
    {
        get { return mConfig; }
        set
        {
            mConfig = value;
            mImagePlus.Visible = value == null;
            ShowConfig(value);
        }
    }

    public bool IsShowBossIcon
    {
        set { mImgBoss.Visible = value; }
    }

    public bool IsRecommended
    {
        set { mImgRecommend.Visible = value; }
    }

    /// <summary>Puts another frame picture (by name) around the head.</summary>
    public void SetHeadFrame(string frame)
    {
        Image img = string.IsNullOrEmpty(frame) ? null : LoaderUtils.LoadImage("/common/", frame);
        if (img != null)
        {
            mImgFrame.Layout.SetImage(img, UILayoutStyle.Style.Scale9Grid, 8, null);
        }
    }

    public void SetExpectedScale(float sx, float sy)
    {
        ScaleX = sx;
        ScaleY = sy;
    }

    public void SetBossIconSize(float width, float height)
    {
        mImgBoss.Bounds.width = width;
        mImgBoss.Bounds.height = height;
    }

    public void SetBossIconPosition(float x, float y)
    {
        mImgBoss.X = x;
        mImgBoss.Y = y;
    }

    /// <summary>Moves the head within the icon.</summary>
    public void SetOffset(float x, float y)
    {
        mRoot.X = x;
        mRoot.Y = y;
    }
}
