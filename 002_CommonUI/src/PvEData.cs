using System.Collections.Generic;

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

    public void Dispose()
    {
        stageStars.Clear();
    }
}
