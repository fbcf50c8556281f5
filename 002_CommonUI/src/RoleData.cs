using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// The player's role: its view, its heroes by id and its skill point state.
/// </summary>
public class RoleData
{
    public RoleView roleView;
    public Dictionary<string, HeroData> heros = new Dictionary<string, HeroData>();
    public HeroSkillPointConfig skillPointConfig;
    public HeroSkillData skillData;

    /// <summary>
    /// Raised when a hero of the role changes, with its new view.
    /// </summary>
    public event System.Action<HeroView> OnCurrentHeroChange;

    /// <summary>
    /// Raised when the role's ingots change.
    /// </summary>
    public event System.Action OnGoldChange;

    public List<HeroData> heroList
    {
        get { return new List<HeroData>(heros.Values); }
    }

    /// <summary>
    /// Adds or replaces a hero from its view, with its config and skill levels.
    /// </summary>
    public HeroData AddHero(HeroView view)
    {
        HeroData hero = new HeroData();
        hero.heroView = view;
        hero.heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(view.templateId);
        hero.heroSkillLevels = IceConvertHelper.ConvertIntIntPairs(view.skills);
        heros[view.id] = hero;
        return hero;
    }

    /// <summary>
    /// The hero of this id, or null.
    /// </summary>
    public HeroData GetHeroByID(string id)
    {
        HeroData hero;
        if (id == null || !heros.TryGetValue(id, out hero))
        {
            return null;
        }
        return hero;
    }

    /// <summary>
    /// Takes the server's skill point view, keeping when it came for RefreshSkillData.
    /// </summary>
    public void InitSkillData(HeroSkillPointView view)
    {
        skillData = new HeroSkillData();
        skillData.InitSkillPoint = view.skillPoint;
        skillData.SkillPoint = view.skillPoint;
        skillData.LeftTimeSecs = view.leftTime;
        skillData.LeftTimeSecsNow = view.leftTime;
        skillData.AlreadyBuyCount = view.buyCount;
        skillData.LastRefreshTime = UnityEngine.Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Brings the cached skill points up to now: a point comes back each cdSeconds, up to the cap.
    /// </summary>
    public void RefreshSkillData()
    {
        if (skillData == null || skillPointConfig == null || skillData.LeftTimeSecs <= 0 || skillPointConfig.cdSeconds <= 0)
        {
            return;
        }
        int passed = (int)(UnityEngine.Time.realtimeSinceStartup - skillData.LastRefreshTime);
        int left = (int)skillData.LeftTimeSecs - passed;
        int points = skillData.InitSkillPoint;
        while (left <= 0 && points < skillPointConfig.maxPoint)
        {
            points++;
            left += skillPointConfig.cdSeconds;
        }
        skillData.SkillPoint = points;
        skillData.LeftTimeSecsNow = points >= skillPointConfig.maxPoint ? 0 : left;
    }

    /// <summary>
    /// Spends points of the cached skill data after a level-up the server took. Points spent from
    /// the cap start the regeneration: a full interval from now, as the server counts it.
    /// </summary>
    public void UseSkillPoint(int count)
    {
        if (skillData == null || skillPointConfig == null)
        {
            return;
        }
        RefreshSkillData();
        bool full = skillData.SkillPoint >= skillPointConfig.maxPoint;
        skillData.SkillPoint -= count;
        skillData.InitSkillPoint = skillData.SkillPoint;
        skillData.LeftTimeSecs = full ? skillPointConfig.cdSeconds : skillData.LeftTimeSecsNow;
        skillData.LeftTimeSecsNow = (int)skillData.LeftTimeSecs;
        skillData.LastRefreshTime = UnityEngine.Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Adds (or with a negative count takes) ingots and tells the listeners.
    /// </summary>
    public void ChangeYuanbao(int count)
    {
        roleView.yuanbao += count;
        if (OnGoldChange != null)
        {
            OnGoldChange();
        }
    }

    /// <summary>
    /// Tells the listeners that a hero of the role changed.
    /// </summary>
    public void HeroChanged(HeroData hero)
    {
        if (OnCurrentHeroChange != null)
        {
            OnCurrentHeroChange(hero.heroView);
        }
    }
}
