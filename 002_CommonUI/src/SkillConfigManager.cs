using System.Collections.Generic;

/// <summary>
/// Looks skills and skill level-ups up.
/// </summary>
public class SkillConfigManager
{
    public SkillConfig GetSkillConfig(int id)
    {
        List<SkillConfig> rows = StaticDatabase.Instance.queryData<SkillConfig>("SELECT * FROM skill_config WHERE ID = @p0", id);
        return rows.Count > 0 ? rows[0] : null;
    }

    /// <summary>
    /// The level-up row of a skill slot at a level, or null.
    /// </summary>
    public SkillLevelUpConfigItem GetSkillLevelUpConfig(int level, int index)
    {
        List<SkillLevelUpConfigItem> rows = StaticDatabase.Instance.queryData<SkillLevelUpConfigItem>(
            "SELECT * FROM skill_levelup_config WHERE Level = @p0 AND SkillIndex = @p1", level, index);
        return rows.Count > 0 ? rows[0] : null;
    }
}
