/*
 * Caches every row of the relation buff table, ordered by UniID, and answers lookups by either of
 * two keys. Each lookup is a linear scan that returns a new list every time. The first lookup
 * loads the table if LoadAllYuanfen has not run yet, and any later load replaces the cached list.
 */
using System.Collections.Generic;

/// <summary>
/// The relation table, read once by LoadAllYuanfen.
/// </summary>
public class YuanfenConfigManager
{
    private List<YuanfenBuffConfig> mAll;

    public void LoadAllYuanfen()
    {
        mAll = StaticDatabase.Instance.queryData<YuanfenBuffConfig>("SELECT * FROM yuanfen_buff_config ORDER BY UniID");
    }

    public List<YuanfenBuffConfig> GetYuanfenByYuanfenID(string yuanfenID)
    {
        return FindAll(true, yuanfenID);
    }

    public List<YuanfenBuffConfig> GetYuanfenByUniID(string uniID)
    {
        return FindAll(false, uniID);
    }

    private List<YuanfenBuffConfig> FindAll(bool byYuanfen, string id)
    {
        if (mAll == null)
        {
            // This lazy load lets lookups work without an explicit LoadAllYuanfen call beforehand.
            LoadAllYuanfen();
        }
        List<YuanfenBuffConfig> list = new List<YuanfenBuffConfig>();
        foreach (YuanfenBuffConfig cfg in mAll)
        {
            // Compares the chosen field's ToString text with id, so a match needs exactly the same
            // text; a null id matches nothing. The result keeps the table's UniID order.
            if ((byYuanfen ? cfg.YuanfenID : cfg.UniID).ToString() == id)
            {
                list.Add(cfg);
            }
        }
        return list;
    }
}
