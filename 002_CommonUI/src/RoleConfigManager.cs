using System.Collections.Generic;

/// <summary>
/// Role tables: the star-up costs in star order, and the voice lines by hero id.
/// </summary>
public class RoleConfigManager
{
    public List<StarUpConfig> starupConfig;
    public Dictionary<int, HeroVoiceLinesConfig> heroVoiceLinesDicConfig = new Dictionary<int, HeroVoiceLinesConfig>();

    public RoleConfigManager()
    {
        starupConfig = StaticDatabase.Instance.queryData<StarUpConfig>("SELECT * FROM star_up_config ORDER BY Star");
        foreach (HeroVoiceLinesConfig cfg in StaticDatabase.Instance.queryData<HeroVoiceLinesConfig>("SELECT * FROM hero_voice_lines_config"))
        {
            heroVoiceLinesDicConfig[cfg.HeroID] = cfg;
        }
    }
}
