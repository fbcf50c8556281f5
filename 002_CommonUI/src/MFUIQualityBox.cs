using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using com.GardeVan.Protocol;

/// <summary>
/// An icon in the frame of its quality colour, with a count, a level and up to five stars, on
/// the layout of its size (ui_common_tubiaoNNNN).
/// </summary>
public class MFUIQualityBox : DisplayNode
{
    protected UERoot mRoot;
    protected UEImageBox mImgIcon;
    protected UEImageBox mImgFrame;
    public UELabel mLblNum;
    protected UELabel mLblLevel;
    public UECanvas cavLevel;
    protected UECanvas mCavStar;

    public MFUIQualityBox(string name, int size) : base(name)
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao" + size + size + ".gui.xml") as UERoot;
        mImgIcon = mRoot.GetUI("img_icon") as UEImageBox;
        mImgFrame = mRoot.GetUI("img_kuang") as UEImageBox;
        mLblNum = mRoot.GetUI("lbl_num") as UELabel;
        mLblLevel = mRoot.GetUI("lbl_level") as UELabel;
        cavLevel = mRoot.GetUI("cav_level") as UECanvas;
        mCavStar = mRoot.GetUI("cav_star") as UECanvas;
        mLblNum.Visible = false;
        cavLevel.Visible = false;
        AddChild(mRoot);
        Bounds.width = mRoot.Width;
        Bounds.height = mRoot.Height;
        StarNum = 0;
        Quality = QualityColor.Silver;
    }

    /// <summary>The frame's colour; it picks the frame picture.</summary>
    public QualityColor Quality
    {
        set
        {
            string frame = QualityMapConfigManager.Instance.GetQualityColorName((int)value);
            Image img = frame == null ? null : LoaderUtils.LoadImage("/common/", frame);
            if (img != null)
            {
                mImgFrame.Layout.SetImage(img, UILayoutStyle.Style.Scale9Grid, 8, null);
            }
        }
    }

    public int QualityInt
    {
        set { Quality = (QualityColor)value; }
    }

    /// <summary>The picture's name under the hero heads; null or empty shows none.</summary>
    public string HeroImageName
    {
        set
        {
            Image img = string.IsNullOrEmpty(value) ? null : LoaderUtils.LoadImage("/icons/head/", value);
            mImgIcon.Visible = img != null;
            if (img != null)
            {
                mImgIcon.Layout.SetImage(img, UILayoutStyle.Style.Fill, 8, null);
            }
        }
    }

    /// <summary>Shows the first StarNum stars.</summary>
    public int StarNum
    {
        set
        {
            UEImageBox[] stars = GetStars();
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i].Visible = i < value;
            }
        }
    }

    public float StarOffsetX
    {
        set { mCavStar.X = value; }
    }

    public float StarOffsetY
    {
        set { mCavStar.Y = value; }
    }

    /// <summary>The count at the corner; 0 or less hides it.</summary>
    public int Num
    {
        set
        {
            mLblNum.Visible = value > 0;
            mLblNum.Text = value.ToString();
        }
    }

    public string NumText
    {
        set
        {
            mLblNum.Visible = !string.IsNullOrEmpty(value);
            mLblNum.Text = value ?? string.Empty;
        }
    }

    public uint NumColor
    {
        set { mLblNum.SetTextColor(value); }
    }

    public int NumFontSize
    {
        set { mLblNum.SetFontSize(value); }
    }

    /// <summary>The level at the corner.</summary>
    public int Level
    {
        set
        {
            cavLevel.Visible = true;
            mLblLevel.Text = value.ToString();
        }
    }

    public UEImageBox[] GetStars()
    {
        UEImageBox[] stars = new UEImageBox[5];
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i] = mRoot.GetUI("img_star" + (i + 1)) as UEImageBox;
        }
        return stars;
    }

    /// <summary>The head of a hero template in the frame of a quality, with its stars.</summary>
    public void SetHeadQualityImg(int templateID, int quality, int star)
    {
        HeroConfig cfg = GameConfigManager.Instance.heroConfig.QueryHeroById(templateID);
        HeroImageName = cfg != null ? cfg.img : null;
        QualityInt = quality;
        StarNum = star;
    }

    /// <summary>An inactive icon is drawn grey.</summary>
    public void SetInactive(bool inactive)
    {
        uint color = inactive ? 0xFF808080 : 0xFFFFFFFF;
        mImgIcon.SetArgbColor(color);
        mImgFrame.SetArgbColor(color);
    }

    /// <summary>Shows a hero template (picture, its configured stars) or nothing.</summary>
    protected void ShowConfig(HeroConfig cfg)
    {
        HeroImageName = cfg != null ? cfg.img : null;
        StarNum = cfg != null ? cfg.Star : 0;
    }

    /// <summary>Shows one of the player's heroes: picture, quality, stars and level.</summary>
    protected void ShowHero(HeroData hero)
    {
        if (hero == null || hero.heroView == null)
        {
            ShowConfig(hero != null ? hero.heroConfig : null);
            return;
        }
        HeroImageName = hero.heroConfig != null ? hero.heroConfig.img : null;
        QualityInt = hero.heroView.qColor;
        StarNum = hero.heroView.star;
        Level = hero.heroView.level;
    }
}
