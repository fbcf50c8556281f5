using System.Collections.Generic;

/// <summary>
/// Looks heroes up in the hero table.
/// </summary>
public class HeroConfigManager
{
    private readonly Dictionary<int, HeroConfig> mHeroes = new Dictionary<int, HeroConfig>();

    /// <summary>
    /// The hero of this template id, or null; rows are read once and kept.
    /// </summary>
    public HeroConfig QueryHeroById(int id)
    {
        HeroConfig cfg;
        if (!mHeroes.TryGetValue(id, out cfg))
        {
            List<HeroConfig> rows = StaticDatabase.Instance.queryData<HeroConfig>("SELECT * FROM hero_config WHERE ID = @p0", id);
            cfg = rows.Count > 0 ? rows[0] : null;
            if (cfg != null)
            {
                mHeroes[id] = cfg;
            }
        }
        return cfg;
    }

    /// <summary>
    /// The icon of a hero kind (profession type), from the common icons.
    /// </summary>
    public CommonUI.Display.Image GetHeroTypeImage(int profType)
    {
        return LoaderUtils.LoadImage("/common/", "ui_common_leixing" + profType);
    }
}
