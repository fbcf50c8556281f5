/*
 * Holds one row of the formation break table, keyed by break level and direction, with its item
 * and gold cost and three relief strings. Parse fills the fields from a single fixed entry of a
 * parsed-unit dictionary. The instance GetData overloads return the object itself when both key
 * values match, and null otherwise. The static helpers scan every row stored under the
 * sFormationBreakConfig key of the game config manager. GetBreakData returns every row at the
 * requested level or, when there are none, the rows of the highest lower level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

public class FormationBreakConfig:Singleton<FormationBreakConfig>//阵图突破
{
    public int BrokeLv; //突破等级
    public int Direction; //1(1,2), 2(2,2), 3(3,2), 4(2,3);
    public int PositionNum; //出战人数	
    public string Name = null; //突破名称

    public string Discription = null;   //描述

    public string NeedItem = null; //需要物品id； 物品id,物品数量|物品id，物品数量
    
    public int Gold; //需要金币	
    
    public string Relief1 = null; //优惠 加成属性id,加成值;加成属性id,加成值

    public string Relief2 = null; //取得优惠所需武将id1;武将id2 (可没有)

    public string Relief3 = null; //取得优惠所需武将的星级

	#region  field from 2013-12-6
	public void InitInstance()
	{
		
	}
	
	#endregion
    public FormationBreakConfig GetData(PairsKey key)
    {
        // id1 is compared against the break level and id2 against the direction, the same pairing
        // the int overload below uses.
        if (BrokeLv == key.id1 && Direction == key.id2)
        {
            return this;
        }
        return null;
    }

    public FormationBreakConfig GetData(int id1,int id2)
    {
        if (BrokeLv == id1 && Direction == id2)
        {
            return this;
        }
        return null;
    }

    public void Parse ( SortedDictionary<int, XSanguoUnitDimic> dicts ) {
        if ( dicts == null ) {
            return;
        }

        // Only the entry under this fixed key is read and any others are ignored. Indexing a
        // SortedDictionary throws KeyNotFoundException when the key is absent.
        XSanguoUnitDimic dict = dicts[73204475];//id = 1
        dict.GetIntValue ( "brokelv", ref BrokeLv );
        dict.GetIntValue ( "direction", ref Direction );
        dict.GetIntValue ( "PositionNum", ref PositionNum );
        dict.GetString ( "name", ref Name );
        dict.GetString ( "discription", ref Discription );
        dict.GetString ( "NeedItem", ref NeedItem );
        // The column is named "Money" but its value is stored in Gold, so a search for "Gold" in
        // the data will not find it.
        dict.GetIntValue ( "Money", ref Gold );
        dict.GetString ( "relief1", ref Relief1 );
        dict.GetString ( "relief2", ref Relief2 );
        dict.GetString ( "relief3", ref Relief3 );

    }

    public static  List<FormationBreakConfig> GetBreakData(int brokelv)//根据突破等级
    {
        List<FormationBreakConfig> _list = new List<FormationBreakConfig>();
        // Each value in this dictionary is cast to FormationBreakConfig, so every entry under this
        // key must be of that type or the cast throws.
        foreach (var item in ProjectGardeVan.DataHandler.Instance.manager.gameConfigManager.configDict[XSanguoSerialType.sFormationBreakConfig.ToString()])
        {
            if (((FormationBreakConfig)item.Value).BrokeLv == brokelv)
            {
                _list.Add((FormationBreakConfig)item.Value);
            }
        }
        // Fallback example: with rows at levels 0, 1, 2 and 5 and brokelv 4, nothing matches, so
        // _maxlv becomes 2 and the level-2 rows are returned. If no level is below brokelv, _maxlv
        // stays 0 and only level-0 rows, if any, are returned.
        if (_list.Count <= 0)//突破等级之后的配置物品单独处理
        {
            int _maxlv = 0;//最高的等级
            foreach (var item in ProjectGardeVan.DataHandler.Instance.manager.gameConfigManager.configDict[XSanguoSerialType.sFormationBreakConfig.ToString()])
            {
                int _lv = ((FormationBreakConfig)item.Value).BrokeLv;
                // The strict brokelv > _lv test keeps only levels below the requested one.
                if(_lv>_maxlv&&brokelv>_lv)
                {
                    _maxlv = _lv;
                }
            }

            foreach (var item in ProjectGardeVan.DataHandler.Instance.manager.gameConfigManager.configDict[XSanguoSerialType.sFormationBreakConfig.ToString()])
            {
                if (((FormationBreakConfig)item.Value).BrokeLv == _maxlv)
                {
                    _list.Add((FormationBreakConfig)item.Value);
                }
            }
        }
        return _list;
    }

    /// <summary>
    /// Returns the first row in enumeration order whose level and direction both match, or null
    /// when none do.
    /// </summary>
    public static FormationBreakConfig GetDataStatic ( int id1, int id2 )
    {
        foreach ( var item in ProjectGardeVan.DataHandler.Instance.manager.gameConfigManager.configDict[XSanguoSerialType.sFormationBreakConfig.ToString ()] )
        {
            if ( ((FormationBreakConfig)item.Value).BrokeLv == id1 && ((FormationBreakConfig)item.Value).Direction == id2 )
            {
                return (FormationBreakConfig)item.Value;
            }
        }
        return null;
    }

}
