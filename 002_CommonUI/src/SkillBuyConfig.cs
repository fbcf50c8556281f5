using System.Collections.Generic;

/// <summary>
/// A row of the skill point price table: the points the n-th purchase gives and the ingots it
/// costs.
/// </summary>
public class SkillBuyConfig
{
    public int Times { get; set; }
    public int Getskillnum { get; set; }
    public int Spendingot { get; set; }

    /// <summary>
    /// The price row of the n-th purchase (from 1), or null.
    /// </summary>
    public static SkillBuyConfig GetSkillBuyConfig(int times)
    {
        List<SkillBuyConfig> rows = StaticDatabase.Instance.queryData<SkillBuyConfig>("SELECT * FROM skill_buy_config WHERE Times = @p0", times);
        return rows.Count > 0 ? rows[0] : null;
    }
}
