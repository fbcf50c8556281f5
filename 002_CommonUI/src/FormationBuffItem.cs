/*
 * Wraps a formation buff's server view and its config, and reads the level-up table for the buff's
 * color to report experience and money amounts per level. Each method indexes that table by the
 * view's level, and Clone gives a copy whose view can change apart from the original.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using com.GardeVan.Protocol;

public class FormationBuffItem : Item
{
	public FormationBuffView info { get; set; }
	public FormationBuffConfig config { get; set; }
	
	public FormationBuffItem()
	{
	}

	/// <summary>
	/// 总经验
	/// </summary>
	/// <returns></returns>
	public int GetProvideExp()
	{
		int exp = 0;
		FormationBuffLevelUpConfig levelUp = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
		// Without server state the item provides nothing.
		if (info != null) {
			// Sums the table entries for levels 1 through the current level, then adds the
			// experience held within the current level; at level 2 with exp 5 the result is
			// LvExpParsed[1] + LvExpParsed[2] + 5.
			for (int i = 1; i <= info.level; i++) {
				exp += levelUp.LvExpParsed[i];
			}
			exp += info.exp;
		}
		return exp;
	}

	/// <summary>
	/// 下级需要的经验
	/// </summary>
	/// <returns></returns>
	public int GetNextLvNeedExp()
	{
		FormationBuffLevelUpConfig levelUp = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
		// Level 6 or higher has no next level, so 0 is returned.
		if (info.level >= 6)
			return 0;
		return levelUp.LvExpParsed[info.level + 1];
	}

    public int GetNeedMoney()
    {
        FormationBuffLevelUpConfig levelUp = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
        // Reads the money entry at the current level, while GetNextLvNeedMoney reads the entry one
        // level up.
        return levelUp.LvMoneyParsed[info.level];
    }

    public int GetNextLvNeedMoney()
    {
        FormationBuffLevelUpConfig levelUp = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
        if (info.level >= 6)
            return 0;
        return levelUp.LvMoneyParsed[info.level + 1];
    }

	/// <summary>
	/// 使用的时候会用到，比較支持每个item都可以保持自己的状态。
	/// </summary>
	/// <returns></returns>
	public FormationBuffItem Clone()
	{
		// The view gets a new object with each field set from the original, so later level or exp
		// changes stay on one item; config is assigned as is.
		FormationBuffItem clone = new FormationBuffItem();
		clone.info = new FormationBuffView();
		clone.info.id = info.id;
        clone.info.iType = info.iType;
        clone.info.level = info.level;
        clone.info.num = info.num;
        clone.info.templateId = info.templateId;
        clone.info.exp = info.exp;
        clone.info.provideExp = info.provideExp;
		clone.config = config;
		return clone;
	}
}
