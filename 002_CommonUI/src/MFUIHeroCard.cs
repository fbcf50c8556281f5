/*
 * Builds a hero card display node from an editor layout file: it shows the hero's 3D model,
 * quality frame, type image, name image, star row, skill icon row and country image, plus a 3D
 * button that hands the hero to a Lua results screen. Init looks up the named widgets once, and
 * UpdateUI then fills them from the current HeroData; Update swaps the data and repaints. UpdateUI
 * also records where the star row ends, and showStatUpEffect uses that to place a one-shot effect
 * that starts a property-gain tip sequence, which FinishTipShow later clears. HeroCardSkillAdapter
 * fills each cell of the skill row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.Layout;
using CommonUI.Cell.Game;
using com.GardeVan.Protocol;


/// <summary>
/// Owns the 3D model made by each update and disposes it with itself; the size helpers either
/// resize a few widgets or scale the whole root.
/// </summary>
public class MFUIHeroCard : DisplayNode
{
    // 技能图标最大值
    private const int SMALL_SKILL_ICON_WIDTH = 60;
    /// <summary>
    /// Number of skills the row holds at full scale; a longer list shrinks the row by SKILL_NUM
    /// divided by the count.
    /// </summary>
    public const int SKILL_NUM = 4;
    /// <summary>
    /// 记录参加碎片印记要增加的动画宽度
    /// </summary>
    public static int animStarWidth = 165;
    private HeroData mHero;
    private UERoot mRoot;          //需要修改的根容器
    private UEImageBox mImgHero;   //需要修改的英雄图片素材容器
    private UECanvas mCavQuality;  //英雄的底框
    private UEImageBox mImgType;
    private UECanvas mCavNameContainer;
    private UECanvas mCavStars;    //星星容器
    private MFUIStars mStars;
    private UECanvas mCavSkills;   //技能容
    private UEImageBox img_guojia;
    private UETextButton btn_3d;
    private MFUIHList<SkillConfig> mLstSkills;
    /// <summary>
    /// End X returned by the star row's ShowAll in the last UpdateUI; only showStatUpEffect reads
    /// it.
    /// </summary>
    private float nextStarX;
    private UEImageBox imgWakeUpQuality;   // 觉醒时改变的英雄图片框
    private MFUIFormBase parentUI;

    /// <summary>
    /// Passes no parent form, so the 3D button closes nothing after opening the Lua screen, and the
    /// model keeps the default offsets.
    /// </summary>
    public MFUIHeroCard(HeroData hero) : this(hero, null) { }

    /// <summary>
    /// Default model offsets passed to UEHero3D.Show; only the four-argument constructor replaces
    /// them.
    /// </summary>
    private float _x = -1.9f;
    private float _y = -0.6f;

    // ParentUI可能不存在
    public MFUIHeroCard(HeroData hero, MFUIFormBase parentUI, float x, float y) : base(String.Empty)
    {
        this.mHero = hero;
        this.parentUI = parentUI;
        // The offsets must be stored before Init, because Init runs UpdateUI, which shows the
        // model at _x, _y.
        _x = x;
        _y = y;
        this.Init();
        // mRoot exists only after Init has run, so it can only be attached afterwards.
        this.AddChild(mRoot);

    }
    // ParentUI可能不存在
    public MFUIHeroCard(HeroData hero, MFUIFormBase parentUI) : base(String.Empty)
    {
        this.mHero = hero;
        this.parentUI = parentUI;
        this.Init();
        this.AddChild(mRoot);
    }

    /// <summary>
    /// Loads the layout, caches its named widgets, wires the 3D button and then paints with
    /// UpdateUI, which relies on every cached widget being set.
    /// </summary>
    private void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_wujiang.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mImgHero = mRoot.GetUI("img_tujian") as UEImageBox;
        mCavQuality = mRoot.GetUI("cav_tujian") as UECanvas;
        mImgType = mRoot.GetUI("img_leixing") as UEImageBox;
        mCavNameContainer = mRoot.GetUI("cav_wujiangming") as UECanvas;
        mCavStars = mRoot.GetUI("cav_xingxing") as UECanvas;
        mCavSkills = mRoot.GetUI("cav_jineng") as UECanvas;
        UECanvas cav_tujian = mRoot.GetUI("cav_tujian") as UECanvas;
        img_guojia = mRoot.GetUI("img_guojia") as UEImageBox;
        imgWakeUpQuality = mRoot.GetUI("img_juexingwaikuang") as UEImageBox;
        btn_3d = mRoot.GetUI("btn_3d") as UETextButton;
        // The handler reads mHero at click time, so after Update it opens the newly set hero.
        btn_3d.OnTouchClick = delegate(DisplayNode s)
        {
            bool isWakeup = mHero.heroView.awakenState == 2;
            if (isWakeup)
            {
                // For awakenState 2, a Lua-side flag is set before the screen script runs.
                XSanguoLuaEngine.Lua.doString("DataManager.heroWakeUp.showWakeupModel=true");
            }
            // Builds a Lua table body from the config ID and an empty soulTemplateId string, e.g.
            // ID 1001 gives heroTemplateId=1001,soulTemplateId="".
            string hero = "heroTemplateId="+mHero.heroConfig.ID+",soulTemplateId=\"\"";
            // The second argument is the literal true only when heroView is present and
            // awakenState is 2; the script loads the module, sets its state and calls Show.
            string lua = "local RecruitRecallResultUI = require(\"script.State.StateRecruit.RecruitRecallResultUI\"); local recruitRecallResultUI = RecruitRecallResultUI.new();recruitRecallResultUI.state = 'stateShow'; recruitRecallResultUI:Show({" + hero + "}, " + (mHero.heroView!=null && mHero.heroView.awakenState == 2 ? "true" : "false") + ")";
            XSanguoLuaEngine.Lua.doString(lua);
            // 3d界面关闭
            if (parentUI != null)
            {
                // The form is closed only after the Lua script has run.
                parentUI.Close();
            }
        };


        this.UpdateUI();
    }

    /// <summary>
    /// Replaces the data and repaints every part; any offsets set through StarOffsetX or
    /// StarOffsetY are lost, because the star row is rebuilt.
    /// </summary>
    public void Update(HeroData hero)
    {
        this.mHero = hero;
        this.UpdateUI();
    }

    /// <summary>
    /// Returns the normal and pressed art for the 3D button as a two-element array; Silver, Green
    /// and any unlisted value share one pair.
    /// </summary>
    private Image[] GetBtnImage(QualityColor q)
    {
        string[] path = new string[2];
        switch (q)
        {
            case QualityColor.Silver:
                path[0] = "ui_common_3dg1";
                path[1] = "ui_common_3dg2";
                break;
            case QualityColor.Green:
                path[0] = "ui_common_3dg1";
                path[1] = "ui_common_3dg2";
                break;
            case QualityColor.Blue:
                path[0] = "ui_common_3db1";
                path[1] = "ui_common_3db2";
                break;
            case QualityColor.Violet:
                path[0] = "ui_common_3dp1";
                path[1] = "ui_common_3dp2";
                break;
            case QualityColor.Orange:
                path[0] = "ui_common_3dy1";
                path[1] = "ui_common_3dy2";
                break;
            default:
                path[0] = "ui_common_3dg1";
                path[1] = "ui_common_3dg2";
                break;
        }

        return new Image[] { 
            LoaderUtils.LoadImage("/common/", path[0]),
            LoaderUtils.LoadImage("/common/", path[1])
        };
    }

    /// <summary>
    /// 展示将领昵称升阶动画
    /// </summary>
    public void showStatUpEffect(TabUIHeroValue tabHeroValueUI)
    {
        //播音乐
        MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengxing");
        // The widget is looked up on every call, but the sprite is bound only the first time,
        // while the image has no region yet.
        UEImageBox img_shengxingtx = mRoot.GetUI("img_shengxingtx") as UEImageBox;
        //如果图片没有初始化，先初始化
        if (img_shengxingtx.Layout.ImageRegion == null)
        {
            int spriteIndex = 0;
            string path = "xSanguo/effect/ui_wujiang_shengxing01/output/ui_wujiang_shengxing01.xml";
            //2、将特效的图集加载到内存
            var atlasLoder = XSanguoUIEditor.Instance.AddAtlas(path);
            // The atlas is registered with the relative path but queried with the root-prefixed
            // path.
            path = XSanguoUIEditor.Instance.GetRoot() + "/" + path;
            //3、从图集加载图片的信息
            CPJResource resource = atlasLoder.GetAtlasResource(path);
            //4、从图片信息获取图片的具体数据
            CSpriteMeta spriteMeta = resource.GetSpriteMeta("ui_wujiang_shengxing01");
            //5、初始化图片图层
            img_shengxingtx.Layout.InitFromSprite(UILayoutStyle.Style.Center, spriteMeta, spriteIndex);
        }
        // Places the effect relative to nextStarX from the last UpdateUI, e.g. 300 minus 165 gives
        // 135.
        img_shengxingtx.X = nextStarX - animStarWidth;
        img_shengxingtx.Visible = true;
        // Plays once; the callback hides the effect and compares the tab's freshly read properties
        // with its previous ones.
        img_shengxingtx.PlayAnimate(0, 1, delegate(UIImageBox img)
        {
            img_shengxingtx.Visible = false;
            tabHeroValueUI.currentPropValues = tabHeroValueUI.getCurrentProp();
            // Only the first property's gain decides whether tips appear; the other two are shown
            // as plain differences even when zero or negative, e.g. previous 100, 50, 20 and
            // current 120, 50, 25 give 20, 0 and 5.
            if (tabHeroValueUI.currentPropValues[0] - tabHeroValueUI.previousPropValues[0] > 0)
            {
                string[] tipsArr = new string[3];
                tipsArr[0] = LangManager.GetMsg(LangMsgType.Common, "common_33") + (tabHeroValueUI.currentPropValues[0] - tabHeroValueUI.previousPropValues[0]);
                tipsArr[1] = LangManager.GetMsg(LangMsgType.Common, "common_34") + (tabHeroValueUI.currentPropValues[1] - tabHeroValueUI.previousPropValues[1]);
                tipsArr[2] = LangManager.GetMsg(LangMsgType.Common, "common_35") + (tabHeroValueUI.currentPropValues[2] - tabHeroValueUI.previousPropValues[2]);
                // Shows the overlay that FinishTipShow hides once the tips end.
                tabHeroValueUI.heroInfoUI.root.GetUI("img_zhe").Visible = true;
                ShowFlyTxt(tipsArr.ToList(), new CommonUI.Gemo.Point2D(500, 400), 0);
            }
            tabHeroValueUI.update();
            // Set only here, so FinishTipShow does nothing until an upgrade animation has
            // finished.
            this.tabHeroValueUI = tabHeroValueUI;
        });
    }

    private TabUIHeroValue tabHeroValueUI = null;

    /// <summary>
    /// 结束tip动画时做关闭透层遮罩处理
    /// </summary>
    public void FinishTipShow()
    {
        if (tabHeroValueUI != null)
        {
            tabHeroValueUI.heroInfoUI.root.GetUI("img_zhe").Visible = false;
        }
    }

    /// <summary>
    /// 提醒文字
    /// </summary>
    /// <param name="tips">提示的文字数组</param>
    /// <param name="point">展示文字的初始地方</param>
    /// <param name="currIndex">默认为0</param>
    public void ShowFlyTxt(List<string> tips, CommonUI.Gemo.Point2D point, int currIndex = 0)
    {
        // Each tip goes to the same Lua function with a fixed 26, the same start point, a fixed
        // colour and this card; the function is looked up once per tip.
        for (int index = 0; index < tips.Count; index++)
        {
            SLua.LuaFunction func = XSanguoLuaEngine.Lua.getFunction("BubbleTips.SpecialShowText");
            func.vcall(new object[] { tips[index], 26, point, 0xff00ff00, this });
        }
    }

    /// <summary>
    /// Model from the latest UpdateUI that found a template; kept so it can be replaced and
    /// disposed.
    /// </summary>
    private UEHero3D _img3d;
    /// <summary>
    /// Disposes the base node first and then the model; clearing the field stops a second Dispose
    /// from disposing the model again.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (_img3d != null)
        {
            _img3d.Dispose();
            _img3d = null;
        }
    }

    /// <summary>
    /// Repaints every widget from mHero and needs heroView and heroConfig to be set; when no unit
    /// template matches TemplateID, the previous model stays.
    /// </summary>
    private void UpdateUI()
    {
        CommonAI.Zone.UnitInfo template = Util.BattleMgr.TemplatesMgr.getUnit(mHero.TemplateID);
        if (template != null)
        {
            // The model of the previous update is disposed first, which hands its effect camera
            // back.
            if (_img3d != null)
            {
                _img3d.RemoveFromParent(true);
            }
            _img3d = new UEHero3D();
            mImgHero.ReplaceUI(_img3d);
            _img3d.Show(template.FileName, _x, _y);
        }
        //根据品质设定武将底框
        UEImageBox img_waikuang = mRoot.GetUI("img_waikuang") as UEImageBox;
        // The frame is a nine-slice image chosen by quality colour.
        Image qualityBg = this.GetQualityImage((QualityColor)mHero.heroView.qColor);
        img_waikuang.Layout.SetImage(qualityBg, UILayoutStyle.Style.Scale9Grid, 36, null);
        UILayout btn_normal = new UILayout(UILayoutStyle.Style.Fill);
        UILayout btn_press = new UILayout(UILayoutStyle.Style.Fill);

        // The 3D button art follows the quality colour on each update, as the frame does.
        btn_normal.SetImage(GetBtnImage((QualityColor)this.mHero.heroView.qColor)[0], UILayoutStyle.Style.Fill, 8, null);
        btn_press.SetImage(GetBtnImage((QualityColor)this.mHero.heroView.qColor)[1], UILayoutStyle.Style.Fill, 8, null);
        btn_3d.SetButtonLayout(btn_normal, btn_press, null, null);
        //设定觉醒
        if ((int)mHero.heroView.awakenState == 2)
        {
            // awakenState 2 swaps the normal frame for the awakening frame; any other value shows
            // the normal one.
            img_waikuang.Visible = false;
            imgWakeUpQuality.Visible = true;
        }
        else
        {
            img_waikuang.Visible = true;
            imgWakeUpQuality.Visible = false;
        }
        //武将类型图片
        Image heroType = GameConfigManager.Instance.heroConfig.GetHeroTypeImage(mHero.heroConfig.ProfType);
        this.mImgType.Layout.SetImage(heroType, UILayoutStyle.Style.Fill, 8, null);

        //武将名称
        Image nameImg = LoaderUtils.LoadImage("/icons/hero/name/", mHero.heroView.awakenState == 2 && !string.IsNullOrEmpty(mHero.heroConfig.AwakenImg) ? mHero.heroConfig.AwakenImg : mHero.heroConfig.img);
        // The awakening name image is used only when the hero is awakened and the config has one;
        // a null image leaves the previous name in place.
        if (nameImg != null)
        {
            mCavNameContainer.Layout.SetImage(nameImg, UILayoutStyle.Style.VCenter, 8, null);
        }
        //设定星星
        if (mStars != null) mStars.RemoveFromParent(true);
        Image starImg = LoaderUtils.LoadImage("/common/", "ui_common_wujiangxing");
        //解析将领图标等星星
        mStars = new MFUIStars(mHero.heroView.star, mHero.heroView.star, 1.0f, -5);
        mStars.SetStarImages(starImg, null);
        // ShowAll lays the stars into mCavStars and returns the next free X, which is kept for the
        // upgrade effect.
        this.nextStarX = mStars.ShowAll(mCavStars);

        //技能列表
        if (mLstSkills != null)
        {
            // The adapter makes new icons for each update, so the old ones are disposed.
            mCavSkills.RemoveAllChildren(true);
            mLstSkills = null;
        }
        List<SkillConfig> lstSkill = mHero.heroConfig.SkillParsed;
        // A fresh list is built each time; the adapter makes one layout per skill, with 4 units of
        // spacing between cells.
        mLstSkills = new MFUIHList<SkillConfig>();
        mLstSkills.ItemPaddingX = 4f;
        mLstSkills.Init(lstSkill, new HeroCardSkillAdapter(), mCavSkills);
        // More than SKILL_NUM skills shrink the row to fit, e.g. 6 skills give a scale of 4/6,
        // about 0.67; fewer leave it at full size.
        if (lstSkill.Count > SKILL_NUM)
        {
            mCavSkills.ScaleX = (float)SKILL_NUM / (float)lstSkill.Count;
            mCavSkills.ScaleY = (float)SKILL_NUM / (float)lstSkill.Count;
        }
        else
        {
            mCavSkills.ScaleX = 1f;
            mCavSkills.ScaleY = 1f;
        }
        //显示国家
        string[] strs = Regex.Split(LangManager.GetMsg(LangMsgType.Unit, "equip_country"), ",");
        // Country is matched in order against the first four comma-separated entries of the
        // localized list, each with its own image; no match keeps the current image.
        if (mHero.heroConfig.Country.Equals(strs[0]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_shu"), null);
        }
        else if (mHero.heroConfig.Country.Equals(strs[1]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_wei"), null);

        }
        else if (mHero.heroConfig.Country.Equals(strs[2]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_wu"), null);

        }
        else if (mHero.heroConfig.Country.Equals(strs[3]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_qunxiong"), null);
        }
    }

    /// <summary>
    /// Green and Silver share a frame; unlisted colours fall back to a frame of their own, unlike
    /// the fallback in GetBtnImage.
    /// </summary>
    private Image GetQualityImage(QualityColor q)
    {
        string path = string.Empty;
        switch (q)
        {
            case QualityColor.Green:
                path = "ui_common_tulv";
                break;
            case QualityColor.Silver:
                path = "ui_common_tulv";
                break;
            case QualityColor.Blue:
                path = "ui_common_tulan";
                break;
            case QualityColor.Violet:
                path = "ui_common_tuzi";
                break;
            case QualityColor.Orange:
                path = "ui_common_tucheng";
                break;
            default:
                path = "ui_common_tuhui";
                break;
        }
        return LoaderUtils.LoadImage("/common/", path);
    }

    /// <summary>
    /// Derives ratios from the hero image's current size, e.g. going from 200x300 to 100x150 gives
    /// 0.5 and 0.5, then applies them through SetExpectedScale.
    /// </summary>
    public void SetExpectedSize(float width, float height)
    {
        float wRatio = width / mImgHero.Width;
        float hRatio = height / mImgHero.Height;
        SetExpectedScale(wRatio, hRatio);
    }

    public void SetExpectedScale(float wRatio, float hRatio)
    {
        // Multiplies the current sizes, so repeated calls compound; only the hero image, quality
        // canvas and root are resized, and the other widgets keep their size.
        mImgHero.setSize(mImgHero.Width * wRatio, mImgHero.Height * hRatio);
        mCavQuality.setSize(mCavQuality.Width * wRatio, mCavQuality.Height * hRatio);
        mRoot.setSize(mRoot.Width * wRatio, mRoot.Height * hRatio);
    }

    /// <summary>
    /// Scales the whole root instead of resizing widgets; the ratio comes from the root's current
    /// size, which SetExpectedScale may already have changed.
    /// </summary>
    public void SetAllExpectedSize(float w, float h)
    {
        float wRatio = w / mRoot.Width;
        float hRatio = h / mRoot.Height;
        ScaleX = wRatio;
        ScaleY = hRatio;
    }

    /// <summary>
    /// Write-only and forwarded to the root, so the scale covers every widget on the card.
    /// </summary>
    public float ScaleX
    {
        set { mRoot.ScaleX = value; }
    }

    public float ScaleY
    {
        set { mRoot.ScaleY = value; }
    }

    /// <summary>
    /// Adds to the current star row position, so setting 10 twice moves the row by 20; UpdateUI
    /// builds a new row at its default place.
    /// </summary>
    public float StarOffsetX
    {
        set { mStars.X += value; }
    }

    public float StarOffsetY
    {
        set { mStars.Y += value; }
    }
}

/// <summary>
/// Fills the card's skill row: each cell is a fresh editor layout whose icon is loaded by the
/// skill's Icon name.
/// </summary>
public class HeroCardSkillAdapter : MFUICollectionAdapter<SkillConfig>
{
    public override DisplayNode CreateItem()
    {
        UERoot item = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao6060.gui.xml") as UERoot;
        return item;
    }

    public override void ParseData(DisplayNode item, SkillConfig data, int dataIndex)
    {
        UERoot root = item as UERoot;

        var img = root.GetUI("img_tb6060") as UEImageBox;
        Image icon = LoaderUtils.LoadImage("/icons/skill/icon/", data.Icon);
        // A missing widget or icon leaves the cell with its layout's default image.
        if (img != null && icon != null)
        {
            img.Layout.SetImage(icon, UILayoutStyle.Style.Fill, 8, null);
        }
    }
}
