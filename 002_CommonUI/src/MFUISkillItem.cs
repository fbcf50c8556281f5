using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;

/// <summary>
/// A skill row of the skill tab: icon, name, level, the ingots the next level costs and the
/// level-up button. A level costs one skill point and ten ingots per level reached.
/// </summary>
public class MFUISkillItem : DisplayNode
{
    public const int COST_PER_LEVEL = 10;

    private TabUISkillPro mTab;
    private bool mIsAtlas;
    private UERoot mRoot;
    private UEImageBox mImgIcon;
    private UELabel mLblName;
    private UELabel mLblLevel;
    private UELabel mLblCost;
    private UELabel mLblLocked;
    private UETextButton mBtnLevelUp;
    private SkillConfig mSkill;
    private int mIndex;

    public MFUISkillItem(TabUISkillPro tab, bool isAtlas) : base("MFUISkillItem")
    {
        mTab = tab;
        mIsAtlas = isAtlas;
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_jineng_tiao.gui.xml") as UERoot;
        AddChild(mRoot);
        Bounds.width = mRoot.Width;
        Bounds.height = mRoot.Height;
        mImgIcon = mRoot.GetUI("img_jineng") as UEImageBox;
        mLblName = mRoot.GetUI("lbl_jinengming") as UELabel;
        mLblLevel = mRoot.GetUI("lbl_dengji") as UELabel;
        mLblCost = mRoot.GetUI("lbl_xiaohao") as UELabel;
        mLblLocked = mRoot.GetUI("lbl_weikaiqi") as UELabel;
        mBtnLevelUp = mRoot.GetUI("btn_shengji") as UETextButton;
        mBtnLevelUp.OnTouchClick = (DisplayNode s) =>
        {
            LevelUp();
        };
        // A tap on the icon shows the skill's tip beside it; the next tap takes it away.
        mImgIcon.OnTouchClick = (DisplayNode s) =>
        {
            ShowTip();
        };
    }

    private SkillTip mTip;

    public void ShowTip()
    {
        if (mTip != null)
        {
            mTip.RemoveFromParent(true);
            mTip = null;
            return;
        }
        mTip = new SkillTip("<font size='22' color='ffeeeb9e'>" + mSkill.Name + "</font> Lv." + Level);
        mTip.X = mImgIcon.X + mImgIcon.Width;
        mTip.Y = mImgIcon.Y;
        AddChild(mTip);
    }

    public SkillConfig Skill
    {
        get { return mSkill; }
    }

    public int Level
    {
        get
        {
            int level = 0;
            HeroData hero = mTab.CurrHero;
            if (hero.heroSkillLevels != null)
            {
                hero.heroSkillLevels.TryGetValue(mSkill.ID, out level);
            }
            return level;
        }
    }

    /// <summary>
    /// The ingots of the next level.
    /// </summary>
    public int Cost
    {
        get { return (Level + 1) * COST_PER_LEVEL; }
    }

    public void SetSkill(SkillConfig skill, int index)
    {
        mSkill = skill;
        mIndex = index;
        Name = "skill_" + skill.ID;
        mLblName.Text = skill.Name;
        CommonUI.Display.Image icon = LoaderUtils.LoadImage("/icons/skill/icon/", skill.Icon);
        if (icon != null)
        {
            mImgIcon.Layout.SetImage(icon, UILayoutStyle.Style.Fill, 8, null);
        }
        Refresh();
    }

    /// <summary>
    /// Shows the level, whether the skill is open, and the cost; an open tip is shown again with
    /// the level.
    /// </summary>
    public void Refresh()
    {
        bool open = mTab.CurrHero.IsSkillOpen(mSkill.ID);
        mLblLevel.Text = "Lv." + Level;
        mLblLocked.Visible = !open;
        mBtnLevelUp.Visible = open && !mIsAtlas;
        UpdateGold();
        if (mTip != null)
        {
            mTip.RemoveFromParent(true);
            mTip = null;
            ShowTip();
        }
    }

    /// <summary>
    /// Shows the cost, red when the role cannot pay it.
    /// </summary>
    public void UpdateGold()
    {
        mLblCost.Text = Cost + string.Empty;
        bool enough = GameDataManager.Instance.roleData.roleView.yuanbao >= Cost;
        mLblCost.SetTextColor(enough ? Constants.COLOR_BROWN : 0xFF0000FF);
    }

    /// <summary>
    /// Checks the points and the ingots, then asks the server; on success the level, the points
    /// and the ingots change here too.
    /// </summary>
    public void LevelUp()
    {
        HeroData hero = mTab.CurrHero;
        // The next level must be open at the hero's level too, or the skill would close again.
        SkillLevelUpConfigItem next = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(Level + 1, mIndex);
        if (!hero.IsSkillOpen(mSkill.ID) || next == null || hero.heroView.level < next.HeroLv)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorMsg, "hero_skill_1"));
            return;
        }
        if (mTab.SkillPoint <= 0)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorMsg, "hero_skill_2"));
            return;
        }
        int cost = Cost;
        if (GameDataManager.Instance.roleData.roleView.yuanbao < cost)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.ErrorMsg, "hero_skill_3"));
            return;
        }
        int skillID = mSkill.ID;
        HeroSession.heroSkillLevelUp(hero.heroView.id, skillID, 1, () =>
        {
            int level;
            hero.heroSkillLevels.TryGetValue(skillID, out level);
            hero.heroSkillLevels[skillID] = level + 1;
            RoleData role = GameDataManager.Instance.roleData;
            bool full = mTab.SkillPoint >= role.skillPointConfig.maxPoint;
            role.UseSkillPoint(1);
            mTab.SkillPoint = mTab.SkillPoint - 1;
            if (full)
            {
                // Leaving the cap starts a full countdown (the setter counts one second off).
                mTab.CurrCDTime = role.skillPointConfig.cdSeconds + 1;
            }
            GameDataManager.Instance.roleData.ChangeYuanbao(-cost);
            if (!IsDispose)
            {
                Refresh();
            }
        });
    }
}
