using CommonUI.Editor.UI;
using CommonUI.Node;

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

    public HeroData Hero
    {
        get { return mHero; }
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
        card = new MFUIHeroCard(mHero, heroInfoUI);
        cardContainer.AddChild(card);
        update();
    }

    /// <summary>
    /// Attack, defence and life of the hero now.
    /// </summary>
    public int[] getCurrentProp()
    {
        return new int[] { PropValue("attack"), PropValue("defense"), PropValue("hp") };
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
        lblSoul.Text = SoulCount() + "/" + mHero.getNeedSoulNum();
    }

    private int SoulCount()
    {
        return mHero.soul == null || mHero.soul.itemView == null ? 0 : mHero.soul.itemView.num;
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
    /// (linearly) and the card plays its star-up effect.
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
            }
            GameDataManager.Instance.roleData.HeroChanged(mHero);
            if (!IsDispose)
            {
                card.Update(mHero);
                card.showStatUpEffect(this);
            }
        });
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
}
