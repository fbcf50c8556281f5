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

    /// <summary>Stars a stage can give.</summary>
    public const int MaxStar = 3;
    /// <summary>The story kinds a stage shows once: before, in the scene, after.</summary>
    public const int StoryBegin = 0;
    public const int StoryScene = 1;
    public const int StoryOver = 2;

    public BigCopyView chapterInfo;
    public bool IsGotoFullStar;
    public bool IsShowWarmupWin;
    public WarmupView lastWarmupData;
    public bool resetable;
    public bool IsShowGuild;
    public bool IsShowLast;
    public bool IsStageOver;
    public int LastCurrStageID;
    public Constants.PvEDifficultyType LastDiffType;
    public int LastStageID;
    public int LastChapterID;
    public PvEStageData LastStage;
    /// <summary>The stage each difficulty is at.</summary>
    public Dictionary<Constants.PvEDifficultyType, PvEStageConfig> currStages = new Dictionary<Constants.PvEDifficultyType, PvEStageConfig>();
    private Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>> mChapterResets = new Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>>();
    private List<PvEStageConfig> mStages;
    private List<PvEChapterConfig> mChapters;

    /// <summary>The stars of every stage, by difficulty.</summary>
    public Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>> stars
    {
        get { return stageStars; }
    }

    public int LastDiffTypeInt
    {
        get { return (int)LastDiffType; }
        set { LastDiffType = (Constants.PvEDifficultyType)value; }
    }

    /// <summary>Reads the chapter and stage tables.</summary>
    public void LoadConfig()
    {
        mChapters = StaticDatabase.Instance.queryData<PvEChapterConfig>("SELECT * FROM pve_chapter_config ORDER BY ID");
        mStages = StaticDatabase.Instance.queryData<PvEStageConfig>("SELECT * FROM pve_stage_config ORDER BY ID");
    }

    private List<PvEStageConfig> Stages(Constants.PvEDifficultyType diff, int chapterID)
    {
        if (mStages == null)
        {
            LoadConfig();
        }
        return mStages.FindAll(s => s.DiffType == diff && (chapterID == 0 || s.ChapterID == chapterID));
    }

    /// <summary>Full stars on every normal stage of the first chapter (a demo bag).</summary>
    public void GenerateTestData()
    {
        foreach (PvEStageConfig stage in Stages(Constants.PvEDifficultyType.DIFF_NORMAL, 1))
        {
            UpdateStar(null, stage, MaxStar);
        }
    }

    /// <summary>The hardest difficulty with a star won, normal when none.</summary>
    public Constants.PvEDifficultyType GetMaxDiffType()
    {
        Constants.PvEDifficultyType max = Constants.PvEDifficultyType.DIFF_NORMAL;
        foreach (KeyValuePair<Constants.PvEDifficultyType, Dictionary<int, int>> diff in stageStars)
        {
            if (diff.Value.Count > 0 && diff.Key > max)
            {
                max = diff.Key;
            }
        }
        return max;
    }

    /// <summary>Stars won in a chapter of a difficulty.</summary>
    public int GetTotalStar(Constants.PvEDifficultyType diff, int chapterID)
    {
        int total = 0;
        foreach (PvEStageConfig stage in Stages(diff, chapterID))
        {
            total += GetStar(diff, stage.ID);
        }
        return total;
    }

    public bool IsChapterComplete(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
    {
        return GetClearStageNum(diff, chapter) == Stages(diff, chapter.ID).Count;
    }

    /// <summary>A won stage keeps its best stars and the server's counts.</summary>
    public void UpdateStar(CopyDetail detail, PvEStageConfig stage, int star)
    {
        Dictionary<int, int> diff;
        if (!stageStars.TryGetValue(stage.DiffType, out diff))
        {
            diff = new Dictionary<int, int>();
            stageStars[stage.DiffType] = diff;
        }
        diff[stage.ID] = System.Math.Max(GetStar(stage.DiffType, stage.ID), star);
        if (detail != null)
        {
            stageViews[stage.ID] = detail;
        }
        LastStageID = stage.ID;
        LastChapterID = stage.ChapterID;
        LastDiffType = stage.DiffType;
        LastStage = new PvEStageData { config = stage, star = diff[stage.ID], detail = detail };
        currStages.Remove(stage.DiffType);
    }

    /// <summary>The last stage (by id) with full stars, or null.</summary>
    public PvEStageConfig GetLastFullStarStage()
    {
        PvEStageConfig last = null;
        foreach (PvEStageConfig stage in Stages(LastDiffType, 0))
        {
            if (GetStar(stage.DiffType, stage.ID) >= MaxStar)
            {
                last = stage;
            }
        }
        return last;
    }

    /// <summary>A chapter is open to the player when the chapter before it is complete.</summary>
    public bool IsChapterLevelMatch(PvEChapterConfig chapter)
    {
        Constants.PvEDifficultyType diff = (Constants.PvEDifficultyType)chapter.Diff;
        PvEChapterConfig before = null;
        if (mChapters == null)
        {
            LoadConfig();
        }
        foreach (PvEChapterConfig c in mChapters)
        {
            if (c.Diff == chapter.Diff && c.ID < chapter.ID)
            {
                before = c;
            }
        }
        return before == null || IsChapterComplete(diff, before);
    }

    /// <summary>Every stage of the chapter won with full stars.</summary>
    public bool IsChapterThroughMatch(PvEChapterConfig chapter)
    {
        Constants.PvEDifficultyType diff = (Constants.PvEDifficultyType)chapter.Diff;
        return GetTotalStar(diff, chapter.ID) == Stages(diff, chapter.ID).Count * MaxStar;
    }

    private int ChapterResets(Constants.PvEDifficultyType diff, int chapterID)
    {
        Dictionary<int, int> resets;
        int n = 0;
        if (mChapterResets.TryGetValue(diff, out resets))
        {
            resets.TryGetValue(chapterID, out n);
        }
        return n;
    }

    /// <summary>Medicine to reset a chapter: one per reset done today, plus one.</summary>
    public int GetResetMedNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
    {
        return ChapterResets(diff, chapter.ID) + 1;
    }

    /// <summary>Ingots to reset a chapter: 50 for each reset done today, plus 50.</summary>
    public int GetResetRmbyNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
    {
        return (ChapterResets(diff, chapter.ID) + 1) * 50;
    }

    public int GetClearStageNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
    {
        return Stages(diff, chapter.ID).FindAll(s => GetStar(diff, s.ID) > 0).Count;
    }

    /// <summary>Stages of the chapter with no challenges left today.</summary>
    public int GetResetStageNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
    {
        return Stages(diff, chapter.ID).FindAll(s => stageViews.ContainsKey(s.ID) && stageViews[s.ID].smallView.challengeTime <= 0).Count;
    }

    /// <summary>Stages won with at least one star.</summary>
    public int GetMyFirstStarCount()
    {
        int n = 0;
        foreach (Dictionary<int, int> diff in stageStars.Values)
        {
            foreach (int star in diff.Values)
            {
                n += star > 0 ? 1 : 0;
            }
        }
        return n;
    }

    /// <summary>The resets of the chapters of a difficulty, as the server counts them.</summary>
    public void UpdateChapterResetTimes(Constants.PvEDifficultyType diff, Dictionary<int, int> resets)
    {
        mChapterResets[diff] = new Dictionary<int, int>(resets);
    }

    /// <summary>A chapter the server reports as the session loads: its resets, its stages' stars and counts.</summary>
    public void LoadChapter(BigCopyView view)
    {
        if (mChapters == null)
        {
            LoadConfig();
        }
        PvEChapterConfig chapter = mChapters.Find(c => c.ID == view.chapterId);
        if (chapter == null)
        {
            return;
        }
        Constants.PvEDifficultyType diff = (Constants.PvEDifficultyType)chapter.Diff;
        if (!mChapterResets.ContainsKey(diff))
        {
            mChapterResets[diff] = new Dictionary<int, int>();
        }
        mChapterResets[diff][chapter.ID] = view.resetTimes;
        if (!stageStars.ContainsKey(diff))
        {
            stageStars[diff] = new Dictionary<int, int>();
        }
        foreach (CopyDetail detail in view.copies)
        {
            stageViews[detail.stageId] = detail;
            if (detail.star > 0)
            {
                stageStars[diff][detail.stageId] = detail.star;
            }
        }
    }

    /// <summary>A reset: every stage of the chapter gets its daily challenges back.</summary>
    public void ClearChpaterChallengeTimes(PvEChapterConfig chapter)
    {
        foreach (PvEStageConfig stage in Stages((Constants.PvEDifficultyType)chapter.Diff, chapter.ID))
        {
            CopyDetail detail;
            if (stageViews.TryGetValue(stage.ID, out detail))
            {
                detail.smallView.challengeTime = detail.smallView.maxTime;
            }
        }
    }

    public PvEStageConfig GetCurrStage(Constants.PvEDifficultyType diff)
    {
        PvEStageConfig stage;
        return currStages.TryGetValue(diff, out stage) ? stage : ParseCurrStage(diff);
    }

    /// <summary>The first stage of the difficulty not won yet (the last one when all are).</summary>
    public PvEStageConfig ParseCurrStage(Constants.PvEDifficultyType diff)
    {
        List<PvEStageConfig> stages = Stages(diff, 0);
        PvEStageConfig curr = stages.Find(s => GetStar(diff, s.ID) == 0);
        if (curr == null && stages.Count > 0)
        {
            curr = stages[stages.Count - 1];
        }
        if (curr != null)
        {
            currStages[diff] = curr;
            if (diff == LastDiffType)
            {
                LastCurrStageID = curr.ID;
            }
        }
        return curr;
    }

    /// <summary>The stage the last difficulty was at has now been won.</summary>
    public bool IsOverCurrStage()
    {
        return LastCurrStageID != 0 && GetStar(LastDiffType, LastCurrStageID) > 0;
    }

    private static string StoryKey(int stageID, int kind)
    {
        return "pve_story_" + stageID + "_" + kind;
    }

    /// <summary>A stage's story of a kind shows once per player.</summary>
    public bool IsShowStageStory(PvEStageConfig stage, int kind)
    {
        return stage != null && UnityEngine.PlayerPrefs.GetInt(StoryKey(stage.ID, kind), 0) == 0;
    }

    public bool IsShowStageBeginStory(int stageID)
    {
        return UnityEngine.PlayerPrefs.GetInt(StoryKey(stageID, StoryBegin), 0) == 0;
    }

    public void SetStageStoryPref(int stageID, int kind)
    {
        UnityEngine.PlayerPrefs.SetInt(StoryKey(stageID, kind), 1);
    }

    /// <summary>The in-scene story (storyID 0: the stage has none) shows once.</summary>
    public bool IsShowStageSceneStory(PvEStageConfig stage, int storyID)
    {
        return storyID > 0 && IsShowStageStory(stage, StoryScene);
    }

    /// <summary>The after-story (storyID 0: none) shows once, when the stage is won.</summary>
    public bool IsShowStageOverStory(PvEStageConfig stage, int storyID)
    {
        return storyID > 0 && stage != null && GetStar(stage.DiffType, stage.ID) > 0 && IsShowStageStory(stage, StoryOver);
    }

    /// <summary>The stage is the one its difficulty is at, not won yet.</summary>
    public bool IsBeginCurrStage(PvEStageConfig stage)
    {
        return IsCurrStage(stage) && GetStar(stage.DiffType, stage.ID) == 0;
    }

    public bool IsCurrStage(PvEStageConfig stage)
    {
        PvEStageConfig curr = stage != null ? GetCurrStage(stage.DiffType) : null;
        return curr != null && curr.ID == stage.ID;
    }

    /// <summary>A chapter is new to the player until its opening is noted.</summary>
    public bool IsChapterFirstOpen(PvEChapterConfig chapter)
    {
        return IsChapterLevelMatch(chapter) && UnityEngine.PlayerPrefs.GetInt("pve_chapter_open_" + chapter.ID, 0) == 0;
    }

    /// <summary>A chapter just completed, until its completion is noted.</summary>
    public bool IsChapterOver(PvEChapterConfig chapter)
    {
        return IsChapterComplete((Constants.PvEDifficultyType)chapter.Diff, chapter) && UnityEngine.PlayerPrefs.GetInt("pve_chapter_over_" + chapter.ID, 0) == 0;
    }

    public void SetChapterFirstOpenFlag(int chapterID)
    {
        UnityEngine.PlayerPrefs.SetInt("pve_chapter_open_" + chapterID, 1);
    }

    public void SetChapterFirstOverFlag(int chapterID)
    {
        UnityEngine.PlayerPrefs.SetInt("pve_chapter_over_" + chapterID, 1);
    }

    /// <summary>The first normal stage is played under the guide until it is won.</summary>
    public bool isForceGuide(int stageID, int diff)
    {
        List<PvEStageConfig> normal = Stages(Constants.PvEDifficultyType.DIFF_NORMAL, 0);
        return diff == (int)Constants.PvEDifficultyType.DIFF_NORMAL && normal.Count > 0 && normal[0].ID == stageID && GetStar(Constants.PvEDifficultyType.DIFF_NORMAL, stageID) == 0;
    }

    public void Dispose()
    {
        stageStars.Clear();
        stageViews.Clear();
        targetStageID = 0;
    }
}
