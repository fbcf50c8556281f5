/*
 * Runs parameterised StaticDatabase queries for buff rows by id and level-up rows by colour id,
 * each giving the first match or null.
 */
using System.Collections.Generic;

/// <summary>
/// Looks formation buffs and their level-up tables up.
/// </summary>
public class FormationConfigManager
{
    public FormationBuffConfig GetFormationBuffByID(string id)
    {
        // The id is bound as @p0, not joined into the SQL, and if several rows match, the first
        // one returned wins.
        List<FormationBuffConfig> rows = StaticDatabase.Instance.queryData<FormationBuffConfig>("SELECT * FROM formation_buff_config WHERE ID = @p0", id);
        return rows.Count > 0 ? rows[0] : null;
    }

    public FormationBuffLevelUpConfig GetFormationBuffLevelUpConfig(int qColorId)
    {
        List<FormationBuffLevelUpConfig> rows = StaticDatabase.Instance.queryData<FormationBuffLevelUpConfig>(
            "SELECT * FROM formation_buff_levelup_config WHERE qColorId = @p0", qColorId);
        return rows.Count > 0 ? rows[0] : null;
    }
}
