/*
 * Loads rows of the battle_hp_config table from the static database and looks them up by ID. Both
 * GetData overloads read the dictionary that InitInstance builds, so it must run first.
 * QueryConfig needs no setup because it queries the database on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class BattleHpConfig : Singleton<BattleHpConfig>
{
    public int ID { get; set; }
    public string FunctionName { get; set; }
    public string Type { get; set; }
    public float HPRatio { get; set; }
    public int angerMax { get; set; }
    public bool isSpeedUp { get; set; }
    public bool OneOnOne { get; set; }
    public bool NewBattle { get; set; }    
    public static BattleHpConfig QueryConfig(int battleID)
    {
        string sql = "SELECT * FROM battle_hp_config where ID = " + battleID;
        List<BattleHpConfig> configgList = StaticDatabase.Instance.queryData<BattleHpConfig>(sql);
        if (configgList != null && configgList.Count > 0)
        {
            // When several rows share the ID, only the first row returned by the query is used.
            return configgList.First();
        }
        return null;
    }

    public override void InitInstance()
    {
        dataList = StaticDatabase.Instance.queryData<BattleHpConfig>(string.Format("select * from battle_hp_config "));
        dataDic = new Dictionary<int, BattleHpConfig>();
        foreach (BattleHpConfig data in dataList)
        {
            if (dataDic.ContainsKey(data.ID))
                Debuger.LogError("怪物脚本配置包含重复ID=" + data.ID);
            // Assigning by index rather than Add keeps a duplicate from throwing, and the last row
            // with a given ID replaces earlier ones.
            dataDic[data.ID] = data;
        }
    }

    public override BattleHpConfig GetData(int stageID)
    {
        if (dataDic.ContainsKey(stageID))
            return dataDic[stageID];
        else
            return null;
    }

    public BattleHpConfig GetData(BattleConfigType battleConfigType)
    {
        // The enum's numeric value is used directly as the row ID.
        int stageID = (int)battleConfigType;
        return GetData(stageID);
    }
}
