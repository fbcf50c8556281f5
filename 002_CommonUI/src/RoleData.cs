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
}
