using CommonUI.Editor.UI;
using CommonUI.Node;
using System.Collections.Generic;
using CommonUI.Gemo;
using com.GardeVan.Protocol;
using SLua;

/// <summary>
/// The stats tab of the hero screen: the hero card, the hero's life, attack and defence, its souls
/// toward the next star, star-up, where to get souls, and the card detail.
/// </summary>
public class TabUIHeroValue : DisplayNode
{
    public HeroInfoUI heroInfoUI;
    public UERoot mRoot;
    public MFUIHeroCard card;

    /// <summary>
    /// Attack, defence and life before and after a star-up, in the order of the card's tips.
    /// </summary>
    public int[] previousPropValues = new int[3];
    public int[] currentPropValues = new int[3];

    private HeroData mHero;
    private bool isAtlas;
    private UECanvas cardContainer;
    private UELabel lblLife;
    private UELabel lblAttack;
    private UELabel lblDefence;
    private UELabel lblSoul;

    public TabUIHeroValue(HeroInfoUI heroInfoUI, HeroData hero, bool isAtlas) : base(string.Empty)
    {
        this.heroInfoUI = heroInfoUI;
        this.mHero = hero;
        this.isAtlas = isAtlas;
        Init();
    }

    public void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_shuxing.gui.xml") as UERoot;
        AddChild(mRoot);
        cardContainer = mRoot.GetUI("cav_wujiangkapai") as UECanvas;
        lblLife = mRoot.GetUI("lbl_shengming") as UELabel;
        lblAttack = mRoot.GetUI("lbl_gongji") as UELabel;
        lblDefence = mRoot.GetUI("lbl_fangyu") as UELabel;
        lblSoul = mRoot.GetUI("lbl_wuhun") as UELabel;
        UETextButton btnStarUp = mRoot.GetUI("btn_shengxing") as UETextButton;
        btnStarUp.Visible = !isAtlas;
        btnStarUp.OnTouchClick = (DisplayNode s) =>
        {
            StarUp();
        };
        (mRoot.GetUI("btn_huoqu") as UETextButton).OnTouchClick = (DisplayNode s) =>
        {
            ShowAcquire();
        };
        (mRoot.GetUI("btn_xiangqing") as UETextButton).OnTouchClick = (DisplayNode s) =>
        {
            MFUIHeroCardDetail.Show(mHero);
        };
        btn_jinjiezi = mRoot.GetUI("btn_jinjiezi") as UETextButton;
        btn_jinjiezi.Visible = !isAtlas;
        btn_jinjiezi.OnTouchClick = (DisplayNode s) =>
        {
            ColorUp();
        };
        (mRoot.GetUI("btn_yuanfen") as UETextButton).OnTouchClick = (DisplayNode s) =>
        {
            ActiveRelation();
        };
        for (int i = 0; i < equips.Length; i++)
        {
            equips[i] = mRoot.GetUI("cav_equip" + i) as UECanvas;
            equips[i].OnTouchClick = OnEquipCavansClick;
            int pos = i;
            (mRoot.GetUI("btn_hushi" + i) as UETextButton).OnTouchClick = (DisplayNode s) =>
            {
                ChangeAttendant((byte)pos);
            };
        }
        card = new MFUIHeroCard(mHero, heroInfoUI);
        cardContainer.AddChild(card);
        update();
    }

    /// <summary>
    /// Attack, defence and life of the hero now.
    /// </summary>
    public int[] getCurrentProp()
    {
        return new int[] { PropValue("power"), PropValue("armor"), PropValue("hp") };
    }

    private int PropValue(string code)
    {
        com.GardeVan.Protocol.GrowableProperty p = mHero.heroView.properties == null ? null : mHero.getHeroProperty(code);
        return p == null ? 0 : p.value;
    }

    public void update()
    {
        int[] values = getCurrentProp();
        lblAttack.Text = values[0] + string.Empty;
        lblDefence.Text = values[1] + string.Empty;
        lblLife.Text = values[2] + string.Empty;
        // At full stars no souls are needed, and the count says so, as the where-to-obtain pop-up
        // does.
        int need = mHero.getNeedSoulNum();
        lblSoul.Text = SoulCount() + "/" + (need == 0 ? LangManager.GetMsg(LangMsgType.hero, "hero_full_star") : need.ToString());
        HeroView view = mHero.heroView;
        (mRoot.GetUI("lbl_pinzhi") as UELabel).Text = GetTipByLevel(view.qColor) + ", " + view.star + " star";
        (mRoot.GetUI("btn_yuanfen") as UETextButton).Text = "Relation Lv." + RelationLevel();
        for (int i = 0; i < equips.Length; i++)
        {
            EquipsItemData equip = view.equips != null && i < view.equips.Length ? BagEquip(view.equips[i]) : null;
            (mRoot.GetUI("lbl_equip" + i) as UELabel).Text = equip == null ? string.Empty : equip.equipsConfig != null ? equip.equipsConfig.Name : equip.equipView.templateId;
            AttendantView seat = Seat((byte)i);
            HeroData attendant = seat == null ? null : GameDataManager.Instance.roleData.GetHeroByID(seat.heroId);
            (mRoot.GetUI("btn_hushi" + i) as UETextButton).Text = attendant == null ? "+" : attendant.heroConfig.Name;
        }
    }

    private int SoulCount()
    {
        string soulID = SoulItemID();
        return soulID == null || GameDataManager.Instance.itemData == null ? 0 : GameDataManager.Instance.itemData.GetItemNum(soulID);
    }

    /// <summary>
    /// The prop that is this hero's soul, or null.
    /// </summary>
    public string SoulItemID()
    {
        PropsConfig soul = GameConfigManager.Instance.propsConfig.GetPropsTemplateByPropValue(mHero.heroConfig.ID + string.Empty);
        return soul == null ? null : soul.ItemID;
    }

    /// <summary>
    /// Raises the star on the server; then the stats grow with the star as the server counts them
    /// (linearly), the card plays its star-up effect and the awaken button follows the star.
    /// </summary>
    public void StarUp()
    {
        previousPropValues = getCurrentProp();
        HeroSession.heroStarUp(mHero.heroView.id, () =>
        {
            int star = mHero.heroView.star;
            mHero.heroView.star++;
            if (mHero.heroView.properties != null && star > 0)
            {
                foreach (com.GardeVan.Protocol.GrowableProperty p in mHero.heroView.properties)
                {
                    p.value = p.value * (star + 1) / star;
                }
                // The fight value grows with them, in the hero and in the line-ups that hold him.
                int combat = mHero.heroView.compositeCombat;
                mHero.heroView.compositeCombat = combat * (star + 1) / star;
                foreach (Formation f in GameDataManager.Instance.formationData.FormationList)
                {
                    if (f.GetFormationHeroList().Contains(mHero))
                    {
                        f.CompositeCombat += mHero.heroView.compositeCombat - combat;
                    }
                }
            }
            GameDataManager.Instance.roleData.HeroChanged(mHero);
            if (!IsDispose)
            {
                card.Update(mHero);
                card.showStatUpEffect(this);
                update();
                if (heroInfoUI != null)
                {
                    heroInfoUI.RefreshBtnWakeUp();
                }
            }
        });
    }

    /// <summary>
    /// Raises the quality colour on the server, which takes the advance props it answers with.
    /// </summary>
    public void ColorUp()
    {
        HeroSession.heroColorUp(mHero.heroView.id, (ItemView[] used) =>
        {
            mHero.heroView.qColor++;
            ItemData bag = GameDataManager.Instance.itemData;
            foreach (ItemView v in used)
            {
                PropsItemData item = bag != null ? bag.GetItemById(v.id) : null;
                if (item != null)
                {
                    bag.UpdateItemNum(v.id, item.itemView.num - v.num);
                }
            }
            GameDataManager.Instance.roleData.HeroChanged(mHero);
            if (!IsDispose)
            {
                card.Update(mHero);
                update();
            }
        });
    }

    /// <summary>The hero's first hero relation (its base entry); RelationLevel gives its active level.</summary>
    private YuanfenBuffConfig Relation()
    {
        List<YuanfenBuffConfig> list = mHero.heroConfig == null ? null : mHero.GetRelationHeros();
        return list != null && list.Count > 0 ? list[0] : null;
    }

    private int RelationLevel()
    {
        YuanfenBuffConfig rel = Relation();
        IntIntPair[] active = mHero.heroView.activeRelations;
        IntIntPair p = rel == null || active == null ? null : System.Array.Find(active, x => x.first == rel.UniID);
        return p == null ? 0 : p.second;
    }

    /// <summary>
    /// Activates the next level of the hero's relation: its levels are its entry and the entries
    /// its Next chain leads to.
    /// </summary>
    public void ActiveRelation()
    {
        YuanfenBuffConfig rel = Relation();
        if (rel == null)
        {
            return;
        }
        int level = RelationLevel() + 1;
        int top = 0;
        List<YuanfenBuffConfig> chain = new List<YuanfenBuffConfig> { rel };
        while (chain.Count > 0)
        {
            top++;
            chain = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(chain[0].Next.ToString());
        }
        if (level > top)
        {
            return;
        }
        HeroSession.activeHeroRelation(mHero.heroView.id, rel.UniID, level, () =>
        {
            List<IntIntPair> active = new List<IntIntPair>(mHero.heroView.activeRelations ?? new IntIntPair[0]);
            active.RemoveAll(x => x.first == rel.UniID);
            active.Add(new IntIntPair { first = rel.UniID, second = level });
            mHero.heroView.activeRelations = active.ToArray();
            if (!IsDispose)
            {
                update();
            }
        });
    }

    private EquipsItemData BagEquip(string id)
    {
        EquipData bag = GameDataManager.Instance.equipData;
        return bag == null || bag.items == null ? null : bag.items.Find(e => e.equipView.id == id);
    }

    /// <summary>
    /// A tapped slot: the equip worn there comes off, or an empty slot takes the first equip of
    /// the bag that no hero wears.
    /// </summary>
    public void ChangeEquip(int slot)
    {
        List<string> worn = new List<string>(mHero.heroView.equips ?? new string[0]);
        string heroId = mHero.heroView.id;
        if (slot >= 0 && slot < worn.Count)
        {
            string id = worn[slot];
            HeroSession.removeHeroEquip(heroId, id, () =>
            {
                // The list as it is when the reply comes: another reply may have changed it.
                List<string> now = new List<string>(mHero.heroView.equips ?? new string[0]);
                now.Remove(id);
                mHero.heroView.equips = now.ToArray();
                equip_heroEquipRefreshHandler(slot);
            });
            return;
        }
        EquipData bag = GameDataManager.Instance.equipData;
        EquipsItemData free = bag == null || bag.items == null ? null : bag.items.Find(e =>
            !GameDataManager.Instance.roleData.heroList.Exists(h => h.heroView.equips != null && System.Array.IndexOf(h.heroView.equips, e.equipView.id) >= 0));
        if (free == null)
        {
            return;
        }
        HeroSession.SetHeroEquip(heroId, free.equipView.id, () =>
        {
            List<string> now = new List<string>(mHero.heroView.equips ?? new string[0]);
            now.Add(free.equipView.id);
            mHero.heroView.equips = now.ToArray();
            equip_heroEquipRefreshHandler(slot);
        });
    }

    private AttendantView Seat(byte pos)
    {
        AttendantView[] seats = mHero.heroView.attendants;
        return seats == null ? null : System.Array.Find(seats, a => a.pos == pos);
    }

    /// <summary>
    /// A tapped attendant seat: its attendant leaves, or the hero list opens to pick one of the
    /// role's heroes that attends nobody.
    /// </summary>
    public void ChangeAttendant(byte pos)
    {
        List<AttendantView> seats = new List<AttendantView>(mHero.heroView.attendants ?? new AttendantView[0]);
        string heroId = mHero.heroView.id;
        if (Seat(pos) != null)
        {
            HeroSession.resetAttendant(heroId, pos, (AttendantView view) =>
            {
                seats.RemoveAll(a => a.pos == view.pos);
                mHero.heroView.attendants = seats.ToArray();
                AttendantChanged();
            });
            return;
        }
        // Over the hero screen, which a full-screen form would hide (and so close).
        HeroViewUI list = new HeroViewUI();
        list.IsFullScreen = false;
        list.ShowSelect(HeroInfoUI.TAB_ACCOMPANY, (HeroData picked) =>
        {
            HeroSession.setHeroAttendant(heroId, pos, picked.heroView.id, () =>
            {
                seats.Add(new AttendantView { pos = pos, heroId = picked.heroView.id });
                mHero.heroView.attendants = seats.ToArray();
                AttendantChanged();
            });
        }, (HeroData h) => HeroInfoUI.IsFreeAttendant(mHero, h));
    }

    private void AttendantChanged()
    {
        if (!IsDispose)
        {
            update();
            if (heroInfoUI != null)
            {
                heroInfoUI.CheckAttendantRedDot(mHero);
            }
        }
    }

    /// <summary>
    /// Opens where to get the hero's souls.
    /// </summary>
    public HeroSoulAcquire ShowAcquire()
    {
        string soulID = SoulItemID();
        HeroSoulAcquire acquire = new HeroSoulAcquire(heroInfoUI, heroInfoUI == null ? null : heroInfoUI.root as UERoot, 1, mHero,
            SoulCount(), mHero.getNeedSoulNum(), GameConfigManager.Instance.pveConfig.GetBigStageByItemID(soulID), soulID);
        acquire.Show();
        return acquire;
    }

    public override void Dispose()
    {
        base.Dispose();
        card = null;
    }

    /// <summary>The stars a hero can reach, and the attendant seats a hero has.</summary>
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
    /// <summary>The slot the player opened last.</summary>
    public int openedEquipSlot = -1;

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

    /// <summary>An advance: the tab shows the hero's new view.</summary>
    public void showJinjieEffect(HeroView view)
    {
        mHero.heroView = view;
        update();
    }

    public void showStatUpEffect(int stat)
    {
        current_stat = stat;
    }

    /// <summary>
    /// A star-up: after half a second, the time of the star's flight (a coroutine the caller runs),
    /// the tip is done.
    /// </summary>
    public System.Collections.IEnumerator StarImgFly()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        FinishTipShow();
    }

    public void FinishTipShow()
    {
        update();
    }

    /// <summary>Flies lines of text up from a point, in a colour.</summary>
    public void ShowFlyTxt(List<string> lines, Point2D at, int color)
    {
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

    /// <summary>A hero advances a colour up to orange; the server checks the advance props.</summary>
    public bool canJinjie()
    {
        return mHero.heroView.qColor < (int)QualityColor.Orange;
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
        ChangeEquip(openedEquipSlot);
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
        // As the other replies: a tab closed before the reply came is not refreshed.
        if (!IsDispose)
        {
            update();
        }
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
