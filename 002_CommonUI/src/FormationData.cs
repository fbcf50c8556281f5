using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// The player's formations and formation buff items, with events for their changes.
/// </summary>
public class FormationData
{
    /// <summary>A formation buff can be raised to this level.</summary>
    public const int MaxBuffLevel = 6;

    public delegate void FormationBuffChangeHandler(FormationBuffItem item);
    public delegate void FormationBuffAddHandler(FormationBuffItem item);
    public delegate void FormationBuffRemoveHandler(FormationBuffItem item);
    public delegate void FormationChangeHandler(Formation formation);

    public List<Formation> FormationList = new List<Formation>();
    public List<FormationBuffItem> FormationBuffList = new List<FormationBuffItem>();
    public int CurrFormationIndex;
    public int CurrTabIndex;
    public FormationBuffChangeHandler OnFormationBuffChanged;
    public FormationBuffAddHandler OnFormationBuffAdd;
    public FormationBuffRemoveHandler OnFormationBuffRemoved;
    public FormationChangeHandler OnFormationChange;
    public LuaEvent LuaOnFormationGot = new LuaEvent();
    public LuaEvent LuaOnFormationChange = new LuaEvent();
    public LuaEvent LuaOnRoleFormationChange = new LuaEvent();
    /// <summary>When the fight value was last worked out (Time.time), and the value.</summary>
    public float LastFightUpdateTime;
    public int FormationFight;
    private List<FormationBuffConfig> mBuffConfigs = new List<FormationBuffConfig>();

    /// <summary>
    /// The formation in use, or null when there is none.
    /// </summary>
    public Formation GetDefaultFormation()
    {
        return GetFormationByIndex(CurrFormationIndex);
    }

    public Formation GetFormationByIndex(int index)
    {
        return FormationList.Find(f => f.index == index);
    }

    public Formation GetFormationByID(string id)
    {
        return FormationList.Find(f => f.id == id);
    }

    /// <summary>The formation that wears a buff item, or null.</summary>
    public Formation GetFormationByBuff(string buffId)
    {
        return FormationList.Find(f => f.currFormationBuff != null && f.currFormationBuff.info != null && f.currFormationBuff.info.id == buffId);
    }

    /// <summary>Reads the formation buff table.</summary>
    public void LoadConfig()
    {
        mBuffConfigs = StaticDatabase.Instance.queryData<FormationBuffConfig>("SELECT * FROM formation_buff_config ORDER BY ID");
    }

    /// <summary>Takes a hero out of the formation in use; gives its old position or null.</summary>
    public FormationPosView RemoveFormationPosByHero(string heroId)
    {
        Formation f = GetDefaultFormation();
        FormationPosView pos = f != null ? f.GetFormationPosByHeroID(heroId) : null;
        if (pos != null)
        {
            f.RemoveFormationPos((Constants.HeroPositionType)pos.index);
            FireChange(f);
        }
        return pos;
    }

    public void RemoveFormationPos(Constants.HeroPositionType pos)
    {
        Formation f = GetDefaultFormation();
        if (f != null)
        {
            f.RemoveFormationPos(pos);
            FireChange(f);
        }
    }

    /// <summary>Puts a hero on a position of a formation (leaving the one it stood on).</summary>
    public void UpdateHeroPos(Formation f, string heroId, Constants.HeroPositionType pos)
    {
        FormationPosView old = f.GetFormationPosByHeroID(heroId);
        if (old != null)
        {
            f.RemoveFormationPos((Constants.HeroPositionType)old.index);
        }
        FormationPosView view = new FormationPosView();
        view.index = (int)pos;
        view.heroId = heroId;
        f.PosInfo[pos] = view;
        FireChange(f);
    }

    public FormationPosView GetFormationPosByHero(string heroId)
    {
        Formation f = GetDefaultFormation();
        return f != null ? f.GetFormationPosByHeroID(heroId) : null;
    }

    public void RemoveFormationBuffs(List<FormationBuffItem> items)
    {
        foreach (FormationBuffItem item in items)
        {
            if (FormationBuffList.Remove(item) && OnFormationBuffRemoved != null)
            {
                OnFormationBuffRemoved(item);
            }
        }
    }

    public List<FormationBuffItem> GetFormationBuffList(List<string> ids)
    {
        return FormationBuffList.FindAll(item => item.info != null && ids.Contains(item.info.id));
    }

    /// <summary>The buff items no formation wears, minus the ids given.</summary>
    public List<FormationBuffItem> GetFormationBuffNotUsed(string[] excluded)
    {
        List<string> skip = new List<string>(excluded ?? new string[0]);
        return FormationBuffList.FindAll(item => item.info != null && !skip.Contains(item.info.id) && GetFormationByBuff(item.info.id) == null);
    }

    /// <summary>
    /// The buff item of this id, or null.
    /// </summary>
    public FormationBuffItem GetFormationBuff(string id)
    {
        return FormationBuffList.Find(item => item.info != null && item.info.id == id);
    }

    public List<FormationBuffItem> GetFormationBuffsByTemplateID(string templateId)
    {
        return FormationBuffList.FindAll(item => item.info != null && item.info.templateId == templateId);
    }

    /// <summary>The items below the top level, which can still be raised.</summary>
    public List<FormationBuffItem> FormationLevelableList
    {
        get { return FormationBuffList.FindAll(item => item.info != null && item.info.level < MaxBuffLevel); }
    }

    /// <summary>The server changed a buff item (level, exp): the item takes the new view.</summary>
    public void FormationChange(FormationBuffView view)
    {
        FormationBuffItem item = GetFormationBuff(view.id);
        if (item == null)
        {
            item = new FormationBuffItem();
            item.info = view;
            item.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(view.templateId);
            FormationBuffList.Add(item);
            if (OnFormationBuffAdd != null)
            {
                OnFormationBuffAdd(item);
            }
            return;
        }
        item.info = view;
        if (OnFormationBuffChanged != null)
        {
            OnFormationBuffChanged(item);
        }
    }

    /// <summary>The buffs of the table the player holds no item of (only fragments of).</summary>
    public List<FormationBuffConfig> GetFormationBuffsInFragment()
    {
        if (mBuffConfigs.Count == 0)
        {
            LoadConfig();
        }
        return mBuffConfigs.FindAll(cfg => GetFormationBuffsByTemplateID(cfg.ID).Count == 0);
    }

    public FormationDetail GetMyFormationDetail(Formation f)
    {
        return FormationDetail.GenerateMyDetailInfo(f);
    }

    public int GetMaxFormationFightValue()
    {
        int max = 0;
        foreach (Formation f in FormationList)
        {
            max = System.Math.Max(max, f.CompositeCombat);
        }
        return max;
    }

    private void FireChange(Formation f)
    {
        if (OnFormationChange != null)
        {
            OnFormationChange(f);
        }
        LuaOnFormationChange.Invoke(f);
    }

    public void Dispose()
    {
        FormationList.Clear();
        FormationBuffList.Clear();
    }
}
