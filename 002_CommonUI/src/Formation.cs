/*
 * Models one line-up as a map from position to slot, where positions below FirstHelpPos form the
 * grid and the rest hold helpers. The query methods walk PosInfo and turn each slot's heroId into
 * HeroData through GameDataManager's role data. A slot whose hero that store lacks therefore
 * counts as filled for the grid checks, yet yields no hero. The class also keeps break levels by
 * type, lead skills keyed by position and the hero snapshot taken by RecordHeroInfo.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// A line-up: the heroes by position (0 to 8 the grid, 9 and up the helpers), its break levels,
/// its buff and the lead skills of its positions.
/// </summary>
public class Formation
{
    /// <summary>Positions 9 and up hold the helpers.</summary>
    public const int FirstHelpPos = 9;

    public string id;
    public int index;
    public Dictionary<Constants.HeroPositionType, FormationPosView> PosInfo = new Dictionary<Constants.HeroPositionType, FormationPosView>();
    public FormationBreakConfig formationBreak;
    public FormationBuffItem currFormationBuff;
    public int CompositeCombat;
    /// <summary>
    /// Break level by break type; GetBreakLevel treats an absent type as level 0.
    /// </summary>
    public Dictionary<int, int> BreakLevels = new Dictionary<int, int>();
    public int currBreakType;
    /// <summary>How many heroes may stand in the grid.</summary>
    public int CurrMaxHeroNum = 5;
    public Dictionary<int, MasterSkillConfig> MasterSkillConfigs = new Dictionary<int, MasterSkillConfig>();
    public Dictionary<string, HeroSimpleInfo> HerosBeforeFight = new Dictionary<string, HeroSimpleInfo>();
    /// <summary>
    /// One shared generator, so calls made close together do not reuse the same time-based seed.
    /// </summary>
    private static readonly Random sRandom = new Random();

    public int GetBreakLevel(int breakType)
    {
        int level;
        return BreakLevels.TryGetValue(breakType, out level) ? level : 0;
    }

    /// <summary>Grid positions that may take a hero.</summary>
    public int ValidPosNum
    {
        // Same number as CurrMaxHeroNum; it does not look at which positions are filled.
        get { return CurrMaxHeroNum; }
    }

    /// <summary>Heroes in the line-up, helpers included.</summary>
    public int TotalHeroNum
    {
        // Counts grid and helper slots whose hero the role data knows, so unknown ids are left
        // out, unlike in GetHeroPosNum.
        get { return GetFormationHeroList().Count; }
    }

    public int GetHeroPosNum()
    {
        int n = 0;
        foreach (KeyValuePair<Constants.HeroPositionType, FormationPosView> pos in PosInfo)
        {
            if ((int)pos.Key < FirstHelpPos && !string.IsNullOrEmpty(pos.Value.heroId))
            {
                n++;
            }
        }
        return n;
    }

    public bool IsFullHeros()
    {
        return GetHeroPosNum() >= CurrMaxHeroNum;
    }

    /// <summary>A line-up can fight with at least one hero and no more than its grid allows.</summary>
    public bool IsPosValid()
    {
        int n = GetHeroPosNum();
        // With CurrMaxHeroNum 5, no heroes gives false, 3 gives true and 6 gives false.
        return n > 0 && n <= CurrMaxHeroNum;
    }

    public bool IsNoneHeros()
    {
        return GetHeroPosNum() == 0;
    }

    /// <summary>One hero alone in the grid.</summary>
    public bool IsSoloFormation()
    {
        return GetHeroPosNum() == 1;
    }

    /// <summary>The one hero of a solo line-up can fight alone.</summary>
    public bool IsSoloHero()
    {
        if (!IsSoloFormation())
        {
            return false;
        }
        HeroData hero = GetLastFightHero();
        return hero != null && hero.heroConfig != null && hero.heroConfig.IsSolo == 1;
    }

    /// <summary>The hero on the highest grid position.</summary>
    public HeroData GetLastFightHero()
    {
        HeroData last = null;
        int lastPos = -1;
        foreach (KeyValuePair<Constants.HeroPositionType, FormationPosView> pos in PosInfo)
        {
            // Keeping the highest key seen makes the result independent of dictionary order:
            // heroes on 2 and 7 give the hero on 7.
            if ((int)pos.Key < FirstHelpPos && (int)pos.Key > lastPos && !string.IsNullOrEmpty(pos.Value.heroId))
            {
                lastPos = (int)pos.Key;
                // If the role data lacks the hero on the highest slot, the result is null even
                // when a lower slot holds a known hero.
                last = GameDataManager.Instance.roleData.GetHeroByID(pos.Value.heroId);
            }
        }
        return last;
    }

    /// <summary>A grid position with a hero, picked at random (Pos0 when there is none).</summary>
    public Constants.HeroPositionType GetRandomHeroPos()
    {
        List<Constants.HeroPositionType> taken = new List<Constants.HeroPositionType>();
        foreach (KeyValuePair<Constants.HeroPositionType, FormationPosView> pos in PosInfo)
        {
            if ((int)pos.Key < FirstHelpPos && !string.IsNullOrEmpty(pos.Value.heroId))
            {
                taken.Add(pos.Key);
            }
        }
        // Each filled grid slot is equally likely to be picked; with none, Pos0 is returned even
        // though it may itself be empty.
        return taken.Count == 0 ? Constants.HeroPositionType.Pos0 : taken[sRandom.Next(taken.Count)];
    }

    public List<HeroData> GetHelpHeros()
    {
        List<HeroData> heroes = new List<HeroData>();
        foreach (KeyValuePair<Constants.HeroPositionType, FormationPosView> pos in PosInfo)
        {
            // Grid slots are skipped, and helper slots whose hero is unknown are dropped.
            HeroData hero = (int)pos.Key >= FirstHelpPos ? GameDataManager.Instance.roleData.GetHeroByID(pos.Value.heroId) : null;
            if (hero != null)
            {
                heroes.Add(hero);
            }
        }
        return heroes;
    }

    public void UpdateMasterSkill(MasterSkillConfig cfg)
    {
        // Keyed by the config's own Pos, so a second skill for the same position replaces the
        // first.
        MasterSkillConfigs[cfg.Pos] = cfg;
    }

    public MasterSkillConfig GetMasterSkillByPos(int pos)
    {
        MasterSkillConfig cfg;
        return MasterSkillConfigs.TryGetValue(pos, out cfg) ? cfg : null;
    }

    public List<MasterSkillConfig> MasterSkillList
    {
        // A new list is built on each read, so changes to it do not touch the dictionary;
        // FormateMasterSkillIDs and MasterSkillTemplateIDList each build one too.
        get { return new List<MasterSkillConfig>(MasterSkillConfigs.Values); }
    }

    public List<int> FormateMasterSkillIDs
    {
        get { return MasterSkillList.ConvertAll(c => c.ID); }
    }

    public List<int> MasterSkillTemplateIDList
    {
        get { return MasterSkillList.ConvertAll(c => c.TemplateID); }
    }

    /// <summary>Whether the server's line-up puts heroes elsewhere than this one.</summary>
    public bool IsPosChange(FormationView view)
    {
        int n = 0;
        // A null positions array is read as empty, and the result then depends only on whether
        // PosInfo is empty.
        foreach (FormationPosView pos in view.postions ?? new FormationPosView[0])
        {
            FormationPosView mine = GetFormationPos((Constants.HeroPositionType)pos.index);
            // A server slot missing here, or holding a different hero id, counts as a change at
            // once.
            if (mine == null || mine.heroId != pos.heroId)
            {
                return true;
            }
            n++;
        }
        // Once every server slot has matched, a differing count means this line-up has slots the
        // server lacks: 3 server slots against 4 here gives true.
        return n != PosInfo.Count;
    }

    public List<FormationPosView> GetFormationPosList()
    {
        return new List<FormationPosView>(PosInfo.Values);
    }

    public List<HeroData> GetFormationHeroList()
    {
        List<HeroData> heroes = new List<HeroData>();
        foreach (FormationPosView pos in PosInfo.Values)
        {
            HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(pos.heroId);
            if (hero != null)
            {
                heroes.Add(hero);
            }
        }
        return heroes;
    }

    public FormationPosView GetFormationPosByHeroID(string heroId)
    {
        foreach (FormationPosView pos in PosInfo.Values)
        {
            // Returns the first matching slot in dictionary order, so an id held by several slots
            // gives only one.
            if (pos.heroId == heroId)
            {
                return pos;
            }
        }
        return null;
    }

    public FormationPosView GetFormationPos(Constants.HeroPositionType pos)
    {
        FormationPosView view;
        return PosInfo.TryGetValue(pos, out view) ? view : null;
    }

    public void RemoveFormationPos(Constants.HeroPositionType pos)
    {
        PosInfo.Remove(pos);
    }

    /// <summary>Notes each hero's level, exp and star before a fight.</summary>
    public void RecordHeroInfo()
    {
        // Cleared first so that heroes from an earlier snapshot who have since left the line-up do
        // not linger.
        HerosBeforeFight.Clear();
        foreach (HeroData hero in GetFormationHeroList())
        {
            HeroSimpleInfo info = new HeroSimpleInfo();
            info.id = hero.heroView.id;
            info.level = hero.heroView.level;
            info.exp = hero.heroView.exp;
            info.star = hero.heroView.star;
            // Keyed by id, so a hero on two slots is stored once.
            HerosBeforeFight[info.id] = info;
        }
    }
}
