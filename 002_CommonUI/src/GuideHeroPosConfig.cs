using System.Collections.Generic;

/// <summary>
/// The line-up the first-battle guide walks through: three heroes with the positions they go to,
/// the fourth position to point at, and the guide's words.
/// </summary>
public class GuideHeroPosConfig
{
    public int HeroID1 { get; set; }
    public string HeroName1 { get; set; }
    public int Pos1 { get; set; }
    public int HeroID2 { get; set; }
    public string HeroName2 { get; set; }
    public int Pos2 { get; set; }
    public int HeroID3 { get; set; }
    public string HeroName3 { get; set; }
    public int Pos3 { get; set; }
    public int Pos4 { get; set; }
    public string Words { get; set; }

    /// <summary>The guide's row, or null when the table has none.</summary>
    public static GuideHeroPosConfig QueryConfigs()
    {
        List<GuideHeroPosConfig> rows = StaticDatabase.Instance.queryData<GuideHeroPosConfig>("SELECT * FROM guide_hero_pos_config");
        return rows.Count > 0 ? rows[0] : null;
    }
}
