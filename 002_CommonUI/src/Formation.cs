using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// A line-up: the heroes by position, its break and its buff.
/// </summary>
public class Formation
{
    public string id;
    public int index;
    public Dictionary<Constants.HeroPositionType, FormationPosView> PosInfo = new Dictionary<Constants.HeroPositionType, FormationPosView>();
    public FormationBreakConfig formationBreak;
    public FormationBuffItem currFormationBuff;
    public int CompositeCombat;
}
