using System.Collections.Generic;

/// <summary>
/// A row of the solo (duel) skill table.
/// </summary>
public class SoloSkillConfig
{
    public int ID { get; set; }
    public int Target { get; set; }
    public string Prop { get; set; }
    public int Value { get; set; }
    public int Time { get; set; }
    public string BuffName { get; set; }
    public string Icon { get; set; }
    public string Des1 { get; set; }

    /// <summary>
    /// The solo skill of this id, or null.
    /// </summary>
    public static SoloSkillConfig GetSoloSkillConfig(int id)
    {
        List<SoloSkillConfig> rows = StaticDatabase.Instance.queryData<SoloSkillConfig>("SELECT * FROM solo_skill_config WHERE ID = @p0", id);
        return rows.Count > 0 ? rows[0] : null;
    }
}
