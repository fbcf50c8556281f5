using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// The player's PvE progress: the stars won on each stage, by difficulty.
/// </summary>
public class PvEData
{
    public Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>> stageStars = new Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>>();

    /// <summary>
    /// Stars won on a stage, 0 when not cleared.
    /// </summary>
    public int GetStar(Constants.PvEDifficultyType diff, int stageID)
    {
        Dictionary<int, int> stars;
        int star = 0;
        if (stageStars.TryGetValue(diff, out stars))
        {
            stars.TryGetValue(stageID, out star);
        }
        return star;
    }

    public int GetTotalStar()
    {
        int total = 0;
        foreach (Dictionary<int, int> stars in stageStars.Values)
        {
            foreach (int star in stars.Values)
            {
                total += star;
            }
        }
        return total;
    }

    /// <summary>
    /// The server's challenge counts by stage id, for the stages it has reported.
    /// </summary>
    public Dictionary<int, CopyDetail> stageViews = new Dictionary<int, CopyDetail>();

    /// <summary>
    /// The stage GoToStage picked, which the PvE screen opens on; 0 for none.
    /// </summary>
    public int targetStageID;

    /// <summary>
    /// A stage is open when it is cleared, is the first stage of its difficulty, or the stage
    /// before it in that difficulty is cleared.
    /// </summary>
    public bool IsStageOpen(Constants.PvEDifficultyType diff, int stageID)
    {
        if (GetStar(diff, stageID) > 0)
        {
            return true;
        }
        int previous = 0;
        foreach (PvEStageConfig cfg in StaticDatabase.Instance.queryData<PvEStageConfig>("SELECT * FROM pve_stage_config WHERE DiffType = @p0 AND ID < @p1 ORDER BY ID", (int)diff, stageID))
        {
            previous = cfg.ID;
        }
        return previous == 0 || GetStar(diff, previous) > 0;
    }

    /// <summary>
    /// The server's record of a stage, or null when it has sent none.
    /// </summary>
    public CopyDetail GetStageView(Constants.PvEDifficultyType diff, int stageID)
    {
        CopyDetail view;
        return stageViews.TryGetValue(stageID, out view) ? view : null;
    }

    /// <summary>
    /// Picks the stage the PvE screen opens on; false for an unknown stage.
    /// </summary>
    public bool GoToStage(int stageID)
    {
        if (StaticDatabase.Instance.queryData<PvEStageConfig>("SELECT * FROM pve_stage_config WHERE ID = @p0", stageID).Count == 0)
        {
            return false;
        }
        targetStageID = stageID;
        return true;
    }

    public void Dispose()
    {
        stageStars.Clear();
        stageViews.Clear();
        targetStageID = 0;
    }
}
