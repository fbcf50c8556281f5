using System.Collections.Generic;

/// <summary>
/// A row of the hero table. Skill holds the hero's skill ids by slot, comma-separated; slot 0 is
/// the normal attack. SkillQueue holds the auto-attack order.
/// </summary>
public class HeroConfig
{
    public int ID { get; set; }
    public string Name { get; set; }
    public int ProfType { get; set; }
    public string Country { get; set; }
    public string Depict { get; set; }
    public string Joke { get; set; }
    public int Valor { get; set; }
    public int Sober { get; set; }
    public string SoloDesc { get; set; }
    public string img { get; set; }
    public string AwakenImg { get; set; }
    public int IsSolo { get; set; }
    public int SoloSkill { get; set; }
    public int ActSpace { get; set; }
    public int Awaken3DID { get; set; }
    public int YuanfenAll { get; set; }
    public string Skill { get; set; }
    public string SkillQueue { get; set; }
    public int SkillAwaken { get; set; }
    /// <summary>The star a newly gained hero has.</summary>
    public int Star { get; set; }

    private Dictionary<int, int> mSkillDic;
    private List<SkillConfig> mSkillParsed;

    /// <summary>
    /// Skill id by slot.
    /// </summary>
    public Dictionary<int, int> SkillDic
    {
        get
        {
            if (mSkillDic == null)
            {
                mSkillDic = new Dictionary<int, int>();
                int[] ids = ParseIds(Skill);
                for (int i = 0; i < ids.Length; i++)
                {
                    mSkillDic[i] = ids[i];
                }
            }
            return mSkillDic;
        }
    }

    /// <summary>
    /// The configs of the skills after the normal attack, in slot order.
    /// </summary>
    public List<SkillConfig> SkillParsed
    {
        get
        {
            if (mSkillParsed == null)
            {
                mSkillParsed = new List<SkillConfig>();
                for (int i = 1; i < SkillDic.Count; i++)
                {
                    SkillConfig cfg = GameConfigManager.Instance.skillConfig.GetSkillConfig(SkillDic[i]);
                    if (cfg != null)
                    {
                        mSkillParsed.Add(cfg);
                    }
                }
            }
            return mSkillParsed;
        }
    }

    /// <summary>
    /// The auto-attack queue, keeping only the active skills, comma-separated.
    /// </summary>
    public string getSkillQueue(string activeSkill)
    {
        List<int> active = new List<int>(ParseIds(activeSkill));
        List<string> queue = new List<string>();
        foreach (int id in ParseIds(SkillQueue))
        {
            if (active.Contains(id))
            {
                queue.Add(id.ToString());
            }
        }
        return string.Join(",", queue.ToArray());
    }

    /// <summary>
    /// Souls needed to recruit the hero: the star-up cost at its first star.
    /// </summary>
    public int getNeedSoulNum()
    {
        List<StarUpConfig> starCfgList = GameConfigManager.Instance.roleConfig.starupConfig;
        if (starCfgList.Count == 0)
        {
            return 0;
        }
        return starCfgList[System.Math.Min(Star, starCfgList.Count - 1)].StarUp;
    }

    private static int[] ParseIds(string text)
    {
        List<int> ids = new List<int>();
        if (!string.IsNullOrEmpty(text))
        {
            foreach (string s in text.Split(','))
            {
                if (s.Trim() != "")
                {
                    ids.Add(int.Parse(s.Trim()));
                }
            }
        }
        return ids.ToArray();
    }
}
