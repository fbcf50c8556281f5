using System;
using UnityEngine;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
public class FormationBuffItem:Item
{
    public FormationBuffView info;
    public FormationBuffConfig config;
    /// <summary>
    /// Reads entry level-1 of the '|'-separated provideExps list, so level 1 takes the first entry;
    /// level 0 or a level past the list throws IndexOutOfRangeException.
    /// </summary>
    public int GetProvideExp()
    {
        return int.Parse(this.config.provideExps.Split(new char[] { '|' })[this.info.level - 1]);
    }
    /// <summary>
    /// Entry at index level is the cost of the next level; when the list has no entry past the
    /// current level this returns 0, e.g. three entries at level 3 gives 0.
    /// </summary>
    public int GetNextLvNeedExp()
    {
        string[] needExps = this.config.needExps.Split(new char[] { '|' });
        if (needExps.Length > this.info.level)
        {
            return int.Parse(needExps[this.info.level]);
        }
        return 0;
    }
    /// <summary>
    /// Same 1-based lookup as GetProvideExp, on enhanceMoneys, and it throws for levels outside the
    /// list.
    /// </summary>
    public int GetNeedMoney()
    {  
        return int.Parse(this.config.enhanceMoneys.Split(new char[] { '|' })[this.info.level - 1]);
    }

    /// <summary>
    /// Returns 0 once the current level is the last one listed, in the same way as
    /// GetNextLvNeedExp.
    /// </summary>
    public int GetNextLvNeedMoney()
    {
        string[] enhanceMoneys = this.config.enhanceMoneys.Split(new char[] { '|' });
        if (enhanceMoneys.Length > this.info.level)
        {
            return int.Parse(enhanceMoneys[this.info.level]);
        }
        return 0;
    }
    
}


/// <summary>
/// Base type for items; GetKey returns an empty string unless a subclass overrides it.
/// </summary>
public class Item //通用物
{
    public virtual string GetKey()
    {
        return "";
    }
}
