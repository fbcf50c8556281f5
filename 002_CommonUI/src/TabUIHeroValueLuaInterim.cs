using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using com.GardeVan.Protocol;
using SLua;

/// <summary>
/// Interim (issue 10 owns TabUIHeroValue): the members the Lua wrapper binds: the hero's six
/// equip slots, what the hero can do next (advance, break, star up), the effects' contents and
/// the colour and text helpers by level.
/// </summary>
public partial class TabUIHeroValue
{
    /// <summary>Stars and quality a hero can reach, and attendant seats a hero has.</summary>
    public const int MaxStar = 5;
    public const int maxAttendant = 6;

    public static int current_stat;
    public static int numJunling;
    public static int numJianghun;
    public UECanvas[] equips = new UECanvas[6];
    public MFUIIcon88[] equipIcons = new MFUIIcon88[6];
    public LuaTable xinxiUI;
    public object newFuncObj;
    public UETextButton btn_jinjiezi;
    public UETextButton btn_shengxingzi;
    public MFUIFormBase soldierBreak;
    public JinJieContent jinjieContent;
    public ShengXingContent shengXingContent;
    /// <summary>The lines the last ShowFlyTxt flew, and the slot the player opened last.</summary>
    public List<string> flyTexts = new List<string>();
    public int openedEquipSlot = -1;
    private bool mStarFlying;

    public void Init(HeroData hero)
    {
        mHero = hero;
        Init();
    }

    /// <summary>The server changed the hero's equips: the tab shows the new view.</summary>
    public void equipChangeUpdate(HeroView view)
    {
        mHero.heroView = view;
        update();
    }

    /// <summary>An advance: notes colours before and after for its effect.</summary>
    public void showJinjieEffect(HeroView view)
    {
        jinjieContent = new JinJieContent { hero = mHero, fromColor = mHero.heroView.qColor, toColor = view.qColor };
        mHero.heroView = view;
        update();
    }

    public void showStatUpEffect(int stat)
    {
        current_stat = stat;
    }

    /// <summary>
    /// The star of a star-up flies to its place over half a second (a coroutine the caller runs),
    /// then the tip is done.
    /// </summary>
    public System.Collections.IEnumerator StarImgFly()
    {
        mStarFlying = true;
        shengXingContent = new ShengXingContent { hero = mHero, fromStar = mHero.heroView.star - 1, toStar = mHero.heroView.star };
        yield return new UnityEngine.WaitForSeconds(0.5f);
        FinishTipShow();
    }

    public void FinishTipShow()
    {
        mStarFlying = false;
        update();
    }

    public bool IsStarFlying
    {
        get { return mStarFlying; }
    }

    /// <summary>Flies lines of text up from a point, in a colour.</summary>
    public void ShowFlyTxt(List<string> lines, Point2D at, int color)
    {
        flyTexts = new List<string>(lines);
        float y = at != null ? at.y : 0;
        foreach (string line in lines)
        {
            MFUIFlyText fly = new MFUIFlyText(line);
            fly.TextColor = (uint)color;
            fly.X = at != null ? at.x : 0;
            fly.Y = y;
            y += 24;
            fly.Show(this, null);
        }
    }

    public void updateTx()
    {
        update();
    }

    /// <summary>Equips in the bag for a slot that nobody wears.</summary>
    public int GetSuitableEquipNum(int slot)
    {
        List<EquipsItemData> bag = GameDataManager.Instance.equipData != null ? GameDataManager.Instance.equipData.items : null;
        if (bag == null)
        {
            return 0;
        }
        return bag.FindAll(e => e.heroID == 0 && e.positionInt == slot).Count;
    }

    /// <summary>Why the hero cannot break now, or an empty string when it can.</summary>
    public string canNotDoBreakTip()
    {
        if (mHero.heroView.breakLevel >= mHero.heroView.qualityLevel)
        {
            return "Advance the hero before the next break";
        }
        return string.Empty;
    }

    public bool canBreak()
    {
        return canNotDoBreakTip().Length == 0;
    }

    /// <summary>A hero advances a colour each ten levels, up to orange.</summary>
    public bool canJinjie()
    {
        return mHero.heroView.qColor < (int)QualityColor.Orange && mHero.heroView.level >= (mHero.heroView.qColor + 1) * 10;
    }

    public bool canShengxing()
    {
        return mHero.heroView.star < MaxStar && SoulCount() >= mHero.getNeedSoulNum();
    }

    public void OnTabButtonClick(DisplayNode sender)
    {
        if (heroInfoUI != null)
        {
            heroInfoUI.ShowTab(sender.Name == "btn_jineng" ? HeroInfoUI.TAB_SKILL : HeroInfoUI.TAB_HEROVALUE);
        }
    }

    /// <summary>A tap on an equip slot (named cav_equipN) opens that slot.</summary>
    public void ShowEquipInfo(DisplayNode sender)
    {
        int slot;
        openedEquipSlot = sender != null && int.TryParse(sender.Name.Replace("cav_equip", string.Empty), out slot) ? slot : -1;
    }

    public void OnEquipCavansClick(DisplayNode sender)
    {
        ShowEquipInfo(sender);
    }

    public void showEquipList(DisplayNode sender)
    {
        ShowEquipInfo(sender);
    }

    public void equip_closeHandler(int slot)
    {
        openedEquipSlot = -1;
    }

    public void equip_heroEquipRefreshHandler(int slot)
    {
        update();
    }

    public void equip_heroEquipGenghuanHandler(int slot)
    {
        openedEquipSlot = slot;
        update();
    }

    /// <summary>The plus text of a level above the colour's base ("+2"), or empty.</summary>
    public static string GetExtraStr(int level)
    {
        return level > 0 ? "+" + level : string.Empty;
    }

    public static UECanvas CreOpacityCanvas(int layer)
    {
        return MFUIFormBase.AddOpacityCanvas();
    }

    /// <summary>The colour (RGBA) of a quality level.</summary>
    public static uint GetColorByLevel(int level)
    {
        return QualityMapConfigManager.Instance.GetQualityColorRGBA(level);
    }

    public static uint GetColorByValue(QualityColor color)
    {
        return GetColorByLevel((int)color);
    }

    /// <summary>The colour's name ("Blue"), for tips.</summary>
    public static string GetTipByLevel(int level)
    {
        return ((QualityColor)level).ToString();
    }

    /// <summary>The colour as the hex the rich text takes ("[RRGGBB]").</summary>
    public static string GetColorStrByLevel(int level)
    {
        return "[" + (GetColorByLevel(level) >> 8).ToString("X6") + "]";
    }
}
