using System.Collections.Generic;

/// <summary>
/// Looks equips up in the equip table.
/// </summary>
public class EquipConfigManager
{
    public EquipConfig GetEquipById(string id)
    {
        List<EquipConfig> rows = StaticDatabase.Instance.queryData<EquipConfig>("SELECT * FROM equip_config WHERE ID = @p0", id);
        return rows.Count > 0 ? rows[0] : null;
    }
}
