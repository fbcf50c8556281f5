using System.Collections.Generic;

/// <summary>
/// A help text of the helper table, shown by the "?" buttons; IsEffect 0 turns it off.
/// </summary>
public class HelperConfig
{
    public const int ID_PVP_OVO = 1;
    public const int ID_PVP_MVM = 2;
    public const int ID_MASTER_SKILL = 3;
    public const int ID_PVP_SNEER = 4;

    public int ID { get; set; }
    public string Content { get; set; }
    public int IsEffect { get; set; }

    /// <summary>The row of this id, or null.</summary>
    public static HelperConfig GetHelperConfig(int id)
    {
        List<HelperConfig> rows = StaticDatabase.Instance.queryData<HelperConfig>("SELECT * FROM helper_config WHERE ID = @p0", id);
        return rows.Count > 0 ? rows[0] : null;
    }

    /// <summary>The text of a help that is on, or an empty string.</summary>
    public static string GetHelperContent(int id)
    {
        HelperConfig cfg = GetHelperConfig(id);
        return cfg != null && cfg.IsEffect != 0 ? cfg.Content : string.Empty;
    }

    /// <summary>The text as rich text: a line break for each "\n" the table holds.</summary>
    public static string GetHelperAttributedString(int id)
    {
        return GetHelperContent(id).Replace("\\n", "\n");
    }
}
