using System.Collections.Generic;

/// <summary>
/// A row of the membership (VIP) table: the skill point cap and the skill point purchases per day
/// of a tier.
/// </summary>
public class VipConfig
{
    public int Level { get; set; }
    public int SkillLimit { get; set; }
    public int SkillNum { get; set; }

    /// <summary>
    /// The row of this tier, or null.
    /// </summary>
    public static VipConfig GetVipConfig(int level)
    {
        List<VipConfig> rows = StaticDatabase.Instance.queryData<VipConfig>("SELECT * FROM vip_config WHERE Level = @p0", level);
        return rows.Count > 0 ? rows[0] : null;
    }
}
