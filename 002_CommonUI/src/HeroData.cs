/*
 * Wraps one hero's server view together with its static config and derives client values from
 * them: awakening state, the soul cost of the next star, which skills are unlocked at the current
 * level, fate-linked equips and heroes, and a filled-in battle unit property set. Most getters
 * read heroView and heroConfig with no null checks, so both must be assigned before use, and the
 * skill helpers also need heroSkillLevels. The battle property builder ties these together. It
 * builds the active skill string, counts rebirths from it, then maps each growable property code
 * onto a battle field through a static code table built on first use. Relation lists are computed
 * once and cached in public properties, and HeroSkillData is a separate holder of skill point and
 * timer values.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using UnityEngine;
using CommonAI.Zone;
using Common;
using GardeVanCommon.Plugin;

public class HeroData
{
    /// <summary>
    /// Static config for the hero; it supplies the model IDs, the skill lists, ActSpace and the
    /// YuanfenAll key used by the relation lookups.
    /// </summary>
    public HeroConfig heroConfig;

    /// <summary>
    /// Maps each property code string to a switch case number. It is built lazily the first time
    /// the battle property builder meets a non-null code and is shared by all instances, so a
    /// change to it affects every hero.
    /// </summary>
    private static Dictionary<string, int> propertyCodeIndices;

    /// <summary>
    /// Six equip slots. Slots never filled stay null and are still returned by GetHeroEquips.
    /// </summary>
    public EquipsItemData[] equips = new EquipsItemData[6];

    public HeroData()
    {

    }

    /// <summary>
    /// Server state for this hero: star, level, awakenState, quality values and growable properties
    /// are all read from here.
    /// </summary>
    public com.GardeVan.Protocol.HeroView heroView
    {
        get;
        set;
    }


    public bool IsAwaken
    {
        get
        {
            // Only awakenState 2 counts as awakened; every other value, including other nonzero
            // states, reads as not awakened.
            return heroView.awakenState == 2;
        }
    }

    public int TemplateID
    {
        get
        {
            // Awakened heroes switch to the awakened model ID, so anything keyed on TemplateID
            // changes when awakenState reaches 2.
            if (IsAwaken)
            {
                return heroConfig.Awaken3DID;
            }
            return heroConfig.ID;
        }
    }

    public int AwakenTemID
    {
        get
        {
            return heroConfig.Awaken3DID;
        }
    }

    public QualityColor Color
    {
        get
        {
            // Plain cast with no range check, so a qColor that the enum does not define passes
            // through unchanged.
            return (QualityColor)heroView.qColor;
        }
    }

    public int HeroColorInt
    {
        get { return heroView.qColor; }
    }

    /// <summary>
    /// skillID:level
    /// </summary>
    public Dictionary<int, int> heroSkillLevels { get; set; }

    /// <summary>
    /// The hero's soul item stack. When it is null, isEnoughSoul is false whatever the cost.
    /// </summary>
    public PropsItemData soul { get; set; }
    public bool isEnoughSoul
    {
        get
        {
            if (soul != null)
            {
                return soul.itemView.num >= getNeedSoulNum();
            }
            return false;
        }
    }
    /// <summary>
    /// Picks the star-up entry at the index of the current star. For example, with a five-entry
    /// table, star 2 reads entry 2 and star 7 is clamped to entry 4. Without a heroView, the cost
    /// comes from heroConfig instead.
    /// </summary>
    public int getNeedSoulNum()
    {
        List<StarUpConfig> starCfgList = GameConfigManager.Instance.roleConfig.starupConfig;
        if (heroView != null)
        {
            if (heroView.star < starCfgList.Count)
                return starCfgList[heroView.star].StarUp;
            else
                return starCfgList[starCfgList.Count - 1].StarUp;
        }
        return heroConfig.getNeedSoulNum();
    }

    /// <summary>
    /// Returns the first property whose code matches exactly, using case-sensitive string equality.
    /// A null or empty code, or a code with no match, gives null.
    /// </summary>
    public GrowableProperty getHeroProperty(string code)
    {
        if (string.IsNullOrEmpty(code))
            return null;

        for (int index = 0; index < heroView.properties.Length; index++)
        {
            var p = heroView.properties[index];
            if (p.code.Equals(code))
                return p;
        }
         return null;
    }

    public bool IsSkillOpen(int skillID)
    {
        // A negative open level means the skill cannot be unlocked yet, so it counts as closed
        // whatever the hero level is. Otherwise, an open level of 30 with hero level 29 gives
        // false and with level 30 gives true.
        int level = GetOpenLevel(skillID);
        if (level < 0) return false;
        return heroView.level >= level;
    }

    /// <summary>
    /// Position of the skill in SkillParsed, or -1 if it is absent. That position selects which
    /// column of the level-up config applies.
    /// </summary>
    int GetSkillIndex(int skillID)
    {
        int index = -1;
        for (int i = 0; i < heroConfig.SkillParsed.Count; i++)
        {
            SkillConfig cfg = heroConfig.SkillParsed[i];
            if (cfg.ID == skillID)
            {
                index = i;
                break;
            }
        }
        return index;
    }
    /// <summary>
    /// Needs heroSkillLevels to be set. A skill missing from it keeps level 0, and level 0 or
    /// below, or a missing config row, gives -1. Otherwise the result is the hero level the row
    /// requires.
    /// </summary>
    int GetOpenLevel(int skillID)
    {
        int index = GetSkillIndex(skillID);
        int level = 0;
        heroSkillLevels.TryGetValue(skillID, out level);
        // The lookup is keyed by the skill's current level and its slot position together.
        SkillLevelUpConfigItem cfg = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig(level, index);
        if (cfg == null || level <= 0) return -1;
        return cfg.HeroLv;
    }

    /// <summary>
    /// Cache for GetRelationEquip. Null means not built yet, and setting it back to null forces a
    /// rebuild on the next call.
    /// </summary>
    public List<string> list_relation_equips { get; set; }
    /// <summary>
    /// For each fate entry under the hero's YuanfenAll key whose Type marks it as an equip link, it
    /// collects Class1 and then follows the Next chain. Each step takes the first entry found under
    /// the next unique ID. Duplicates are not removed.
    /// </summary>
    public List<string> GetRelationEquip()
    {
        if (list_relation_equips == null)
        {
            list_relation_equips = new List<string>();
            List<YuanfenBuffConfig> list = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenID(heroConfig.YuanfenAll.ToString());
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Type is compared with localized text, so matching depends on the current
                    // language table. GetRelationHeros takes exactly the entries that fail this
                    // test.
                    if (list[i].Type.Equals(LangManager.GetMsg(LangMsgType.EQUIPFILENAME, "equip_equip")))
                    {
                        list_relation_equips.Add(list[i].Class1);
                        //计算二阶关系
                        List<YuanfenBuffConfig> listLv2 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(list[i].Next.ToString());
                        // The chain stops at the first empty or null link, so each root entry adds
                        // between one and four IDs.
                        if (listLv2 != null && listLv2.Count > 0)
                        {
                            list_relation_equips.Add(listLv2[0].Class1);
                        }
                        //计算三阶关系
                        List<YuanfenBuffConfig> listLv3 = null;
                        if (listLv2 != null && listLv2.Count > 0)
                        {
                            listLv3 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(listLv2[0].Next.ToString());
                            if (listLv3 != null && listLv3.Count > 0)
                            {
                                list_relation_equips.Add(listLv3[0].Class1);
                            }
                        }
                        // The fourth link is only looked up when the third one existed.
                        if (listLv3 != null && listLv3.Count > 0)
                        {
                            List<YuanfenBuffConfig> listLv4 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(listLv3[0].Next.ToString());
                            if (listLv4 != null && listLv4.Count > 0)
                            {
                                list_relation_equips.Add(listLv4[0].Class1);
                            }
                        }
                    }
                }
            }
        }
        return list_relation_equips;
    }

    public List<YuanfenBuffConfig> list_relation_heros { get; set; }
    /// <summary>
    /// Complement of GetRelationEquip. It walks the same chains for non-equip entries but stores
    /// the whole config entries rather than their Class1 values, and it caches them the same way.
    /// </summary>
    public List<YuanfenBuffConfig> GetRelationHeros()
    {
        if (list_relation_heros == null)
        {
            list_relation_heros = new List<YuanfenBuffConfig>();
            List<YuanfenBuffConfig> list = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenID(heroConfig.YuanfenAll.ToString());
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (!list[i].Type.Equals(LangManager.GetMsg(LangMsgType.EQUIPFILENAME, "equip_equip")))
                    {
                        list_relation_heros.Add(list[i]);
                        //计算二阶英雄关系
                        List<YuanfenBuffConfig> listLv2 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(list[i].Next.ToString());
                        if (listLv2 != null && listLv2.Count > 0)
                        {
                            list_relation_heros.Add(listLv2[0]);
                        }
                        //计算三阶英雄
                        List<YuanfenBuffConfig> listLv3 = null;
                        if (listLv2 != null && listLv2.Count > 0)
                        {
                            listLv3 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(listLv2[0].Next.ToString());
                            if (listLv3 != null && listLv3.Count > 0)
                            {
                                list_relation_heros.Add(listLv3[0]);
                            }
                        }
                        if (listLv3 != null && listLv3.Count > 0)
                        {
                            List<YuanfenBuffConfig> listLv4 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(listLv3[0].Next.ToString());
                            if (listLv4 != null && listLv4.Count > 0)
                            {
                                list_relation_heros.Add(listLv4[0]);
                            }
                        }
                    }
                }
            }
        }
        return list_relation_heros;
    }

    /// <summary>
    /// True when the equip's config ID equals any Class1 value collected by GetRelationEquip. The
    /// first call also builds that cache.
    /// </summary>
    public bool isYuanfenEquip(EquipsItemData equip)
    {
        List<string> list = GetRelationEquip();
        foreach (string tmpId in list)
        {
            if (equip.equipsConfig.ID.Equals(tmpId))
            {
                return true;
            }
        }
        return false;
    }

    public List<EquipsItemData> GetHeroEquips()
    {
        Debug.LogError("The equips is count is " + equips.Length);
        // Returns a new list, so adding or removing items does not touch the equips array. The
        // elements, including null slots, are the same references.
        return new List<EquipsItemData>(equips);
    }

    /// <summary>
    /// One entry per skill in heroSkillLevels. The result is empty rather than null when no levels
    /// have been assigned.
    /// </summary>
    public List<SkillLevelData> getSkillInfoList()
    {
        List<SkillLevelData> list = new List<SkillLevelData>();
        if (heroSkillLevels == null)
            return list;

        foreach (KeyValuePair<int, int> item in heroSkillLevels)
        {
            SkillLevelData data = new SkillLevelData();
            data.skillID = item.Key;
            data.skillLv = item.Value;
            // -1 marks a skill that cannot be unlocked at its current level or has no config row.
            data.skillOpenLv = GetOpenLevel(item.Key);
            list.Add(data);
        }
        return list;
    }

    /// <summary>
    /// Builds a comma-separated ID string in a fixed order: the base skill SkillDic[0] if positive,
    /// then each open skill, then SkillAwaken when awakened. For example, a base skill 1001, an
    /// open skill 1002 and an awakened state give "1001,1002" followed by the awaken ID.
    /// </summary>
    public string getActiveSkill()
    {
        string skillString = string.Empty;
        if (heroConfig.SkillDic[0] > 0)
        {
            if (!string.IsNullOrEmpty(skillString))
            {
                skillString += ",";
            }
            skillString += heroConfig.SkillDic[0].ToString();
        }

        if (heroSkillLevels != null)
        {
            // Open skills appear in the dictionary's enumeration order.
            foreach (KeyValuePair<int, int> item in heroSkillLevels)
            {
                if (IsSkillOpen(item.Key))
                {
                    if (!string.IsNullOrEmpty(skillString))
                    {
                        skillString += ",";
                    }
                    skillString += item.Key;
                }
            }
        }
        // The awaken skill is appended even when heroSkillLevels is null.
        if (IsAwaken)
        {
            if (!string.IsNullOrEmpty(skillString))
            {
                skillString += ",";
            }
            skillString += heroConfig.SkillAwaken;
        }
        return skillString;
    }

    /// <summary>
    /// Same selection as getActiveSkill but returned as integers.
    /// </summary>
    public List<int> GetActiveSkillIDList()
    {
        List<int> skillIDList = new List<int>();
        if (heroConfig.SkillDic[0] > 0)
        {
            skillIDList.Add(heroConfig.SkillDic[0]);
        }

        // This early return also skips the awaken skill, so with no skill levels an awakened hero
        // lists only the base skill here, whereas the string form still includes the awaken skill.
        if (heroSkillLevels == null)
            return skillIDList;

        foreach (KeyValuePair<int, int> item in heroSkillLevels)
        {
            if (IsSkillOpen(item.Key))
            {
                skillIDList.Add(item.Key);
            }
        }

        if (IsAwaken)
        {
            skillIDList.Add(heroConfig.SkillAwaken);
        }
        return skillIDList;
    }

    /// <summary>
    /// Sums SkillEffectValue1 over every listed skill whose ability is Rebirth. For example, two
    /// rebirth skills worth 1 each give 2. Empty items, such as one from a trailing comma, are
    /// skipped, and unknown template IDs add nothing.
    /// </summary>
    public int getRebirthTimes(string activeSkill)
    {
        int rebirthTimes = 0;
        if (string.IsNullOrEmpty(activeSkill)) return rebirthTimes;
        string[] skills = activeSkill.Split(',');
        foreach (string item in skills)
        {
            if (string.IsNullOrEmpty(item)) continue;
            // Convert.ToInt32 throws FormatException for a non-numeric item.
            int tmpId = Convert.ToInt32(item);
            SkillTemplate skillTemplete = Util.BattleMgr.TemplatesMgr.getSkill(tmpId);
            if (skillTemplete != null)
            {
                GardeVanSkillProperties prop = skillTemplete.Properties as GardeVanSkillProperties;
                if (prop.SkillAbility == GardeVanSkillAbility.Rebirth)
                {
                    rebirthTimes += prop.SkillEffectValue1;
                }
            }
        }
        return rebirthTimes;
    }

    /// <summary>
    /// Build order matters here. The skill string is made first, because rebirth count and skill
    /// queue both derive from it. InitUnitPropertiesData runs before the property loop, so the
    /// loop's assignments are written after it. MPMax is computed last, because it needs the rate
    /// set in the loop.
    /// </summary>
    public GardeVanUnitProperties getGardeVanHeroProp()
    {
        GardeVanUnitProperties xProp = new GardeVanUnitProperties();

        // Starting cast interval. A "span" property later in the loop overwrites it.
        xProp.LaunchSkillInterval = heroConfig.ActSpace;
        xProp.LaunchSkillActive = getActiveSkill();

        xProp.rebirthTimes = getRebirthTimes(xProp.LaunchSkillActive);
        // The rebirth delay is taken from the battle unit properties for heroConfig.ID, and only
        // when at least one rebirth exists; otherwise it is zero.
        if (xProp.rebirthTimes > 0)
        {
            xProp.rebirthTimeMS = Util.BattleMgr.GetUnitProp(heroConfig.ID).rebirthTimeMS;
        }
        else
        {
            xProp.rebirthTimeMS = 0;
        }
        xProp.LaunchSkillQueue = heroConfig.getSkillQueue(xProp.LaunchSkillActive);

        xProp.SkillInfo = getSkillInfoList();

        xProp.InitUnitPropertiesData();
        xProp.combatValue = heroView.compositeCombat;

        #region
        for (int index = 0; index < heroView.properties.Length; index++)
        {
            GrowableProperty proper = heroView.properties[index];
            // Null entries are skipped. They are only logged when battle logging is enabled.
            if (proper == null)
            {
                if (Util.BattleMgr.isShowLog)
                {
                    Debuger.Log(string.Format("server error ! heroData.heroView.properties[{0}] is null !", index));
                }
                continue;
            }
            GrowableProperty heroProper = heroView.properties[index];
            // Combined stat is the base value plus the grow part cast to int. For example, value
            // 100 with grow 25 gives 125.
            int value = proper.value + (heroProper == null ? 0 : (int)heroProper.grow);
            string code = proper.code;

            if (code != null)
            {
                // Built once here and reused by later calls and all other heroes. The capacity of
                // 35 matches the 35 codes added.
                if (propertyCodeIndices == null)
                {
                    Dictionary<string, int> stringIndices = new Dictionary<string, int>(35);
                    stringIndices.Add("hp", 0);
                    stringIndices.Add("power", 1);
                    stringIndices.Add("magic", 2);
                    stringIndices.Add("armor", 3);
                    stringIndices.Add("defPoro%", 4);
                    stringIndices.Add("resist", 5);
                    stringIndices.Add("magicDefPoro%", 6);
                    stringIndices.Add("crit", 7);
                    stringIndices.Add("crit%", 8);
                    stringIndices.Add("crit_res", 9);
                    stringIndices.Add("crit_res%", 10);
                    stringIndices.Add("hp_rec", 11);
                    stringIndices.Add("dodge%", 12);
                    stringIndices.Add("att_speed%", 13);
                    stringIndices.Add("armor_pierce%", 14);
                    stringIndices.Add("resist_pierce%", 15);
                    stringIndices.Add("anger", 16);
                    stringIndices.Add("anger_rec", 17);
                    stringIndices.Add("anger_save%", 18);
                    stringIndices.Add("crit_damage%", 19);
                    stringIndices.Add("hp_cure%", 20);
                    stringIndices.Add("healPoro%", 21);
                    stringIndices.Add("hurtPoro%", 22);
                    stringIndices.Add("magicHurtPoro%", 23);
                    stringIndices.Add("move_speed%", 24);
                    stringIndices.Add("crit_redamage%", 25);
                    stringIndices.Add("ll%", 26);
                    stringIndices.Add("al%", 27);
                    stringIndices.Add("ref", 28);
                    stringIndices.Add("psh", 29);
                    stringIndices.Add("msh", 30);
                    stringIndices.Add("skills", 31);
                    stringIndices.Add("span", 32);
                    stringIndices.Add("ChangeBuffLifetime%", 33);
                    stringIndices.Add("DeadAwardMP%", 34);
                    propertyCodeIndices = stringIndices;
                }
                int num;
                // Codes missing from the table are ignored, and the field keeps whatever value it
                // had before.
                if (propertyCodeIndices.TryGetValue(code, out num))
                {
                    switch (num)
                    {
                        case 0:
                            #region
                            // Current and maximum HP are set together, scaled by the battle HP
                            // rate. For example, 1000 at a rate of 1.5 gives 1500.
                            xProp.HP = xProp.HPMax = (int)(value * Util.BattleMgr.GetBattleHPRate());
                            continue;
                        #endregion

                        case 1:
                            #region
                            xProp.PhysicsAttack = value;
                            continue;
                        #endregion

                        case 2:
                            #region
                            xProp.MagicAttack = value;
                            continue;
                        #endregion

                        case 3:
                            #region
                            xProp.PhysicsDefense = value;
                            continue;
                        #endregion

                        case 4:
                            #region
                            // This case and the other percentage codes in cases 6, 8 and 10 take
                            // only the grow part, not the combined value.
                            xProp.defPoro = heroProper == null ? 0 : (int)heroProper.grow;
                            continue;
                        #endregion

                        case 5:
                            #region
                            xProp.MagicDefence = value;
                            continue;
                        #endregion

                        case 6:
                            #region
                            xProp.magicDefPoro = heroProper == null ? 0 : (int)heroProper.grow;
                            continue;
                        #endregion

                        case 7:
                            #region
                            xProp.CriticalStrike = value;
                            continue;
                        #endregion

                        case 8:
                            #region
                            xProp.CriticalStrikeRate = heroProper == null ? 0 : (int)heroProper.grow;
                            continue;
                        #endregion

                        case 9:
                            #region
                            xProp.CriticalStrikeDefense = value;
                            continue;
                        #endregion

                        case 10:
                            #region
                            xProp.CriticalStrikeDefenseRate = heroProper == null ? 0 : (int)heroProper.grow;
                            continue;
                        #endregion

                        case 11:
                            #region
                            xProp.RecoverHPStage = value;
                            continue;
                        #endregion

                        case 12:
                            #region
                            xProp.DodgeRate = value;
                            continue;
                        #endregion

                        case 13:
                            #region
                            // Attack speed feeds both the cast interval rate and the attack speed
                            // rate.
                            xProp.LaunchSkillIntervalRate = value;
                            xProp.AttackSpeedRate = value;
                            continue;
                        #endregion

                        case 14:
                            #region
                            xProp.ReducePhysicsDefense = value;
                            continue;
                        #endregion

                        case 15:
                            #region
                            xProp.ReduceMagicDefense = value;
                            continue;
                        #endregion

                        case 16:
                            #region
                            xProp.MP = value;
                            continue;
                        #endregion

                        case 17:
                            #region
                            xProp.RecoverMPStage = value;
                            continue;
                        #endregion

                        case 18:
                            #region
                            xProp.MPMaxReduceRate = value;
                            continue;
                        #endregion

                        case 19:
                            #region
                            xProp.CricalStrikeDamageAddRate = value;
                            continue;
                        #endregion

                        case 20:
                            #region
                            xProp.CureAllAddRate = value;
                            continue;
                        #endregion

                        case 21:
                            #region
                            xProp.healPoro = value;
                            continue;
                        #endregion

                        case 22:
                            #region
                            xProp.hurtPoro = value;
                            continue;
                        #endregion

                        case 23:
                            #region
                            xProp.magicHurtPoro = value;
                            continue;
                        #endregion

                        case 24:
                            #region
                            // move_speed% is recognised but changes nothing.
                            continue;
                        #endregion

                        case 25:
                            #region
                            xProp.CricalStrikeDamageReduceRate = value;
                            continue;
                        #endregion

                        case 26:
                            #region
                            xProp.AbsorbHP = value;
                            continue;
                        #endregion

                        case 27:
                            #region
                            xProp.StealMP = value;
                            continue;
                        #endregion

                        case 28:
                            #region
                            xProp.ReboundPhyAtt = value;
                            continue;
                        #endregion

                        case 29:
                            #region
                            xProp.AbsorbPhyAtt = value;
                            continue;
                        #endregion

                        case 30:
                            #region
                            xProp.AbsorbMagAtt = value;
                            continue;
                        #endregion

                        case 31:
                            #region
                            xProp.AddAllSkillLv = value;
                            continue;
                        #endregion

                        case 32:
                            #region
                            // Replaces the ActSpace interval set at the start.
                            xProp.LaunchSkillInterval = value;
                            continue;
                        #endregion

                        case 33:
                            #region
                            // Stored as 10000 minus the value. For example, 2000 becomes 8000. The
                            // result is cast to short.
                            xProp.ChangeBuffLifetime = (short)(10000 - value);
                            continue;
                        #endregion

                        case 34:
                            #region
                            // Same inversion as the case above. For example, a value of 1500 is
                            // stored as 8500.
                            xProp.DeadAwardMP = (short)(10000 - value);
                            continue;
                        #endregion
                    }
                }
            }
        }
        #endregion

        // Max MP is the battle maximum reduced by MPMaxReduceRate in parts per 10000. For example,
        // a maximum of 1000 with a rate of 2000 gives 800. A rate of zero leaves the full maximum.
        xProp.MPMax = (int)(Util.BattleMgr.GetBattleMaxMP() * (10000 - xProp.MPMaxReduceRate) / 10000.00f);

        return xProp;
    }

    public string getVIPQuality()
    {
        // VIP quality name is looked up from the hero's quality color.
        return GameConfigManager.Instance.qualityMapConfig.GetVIPQuality(Color);
    }

    /// <summary>
    /// 图标边框图片名称
    /// </summary>
    /// <returns></returns>
    public string GetQualitySpriteName()
    {
        return GameConfigManager.Instance.qualityMapConfig.GetQualityColorName(heroView.qColor);
    }
    /// <summary>
    /// 获取英雄当前品质(带加号)图片名称
    /// </summary>
    /// <returns></returns>
    public string GetQualityAdvanceSpriteName()
    {
        // The name depends on quality color, quality level and break level together, so a change
        // to any of them selects a different sprite.
        return GameConfigManager.Instance.qualityMapConfig.GetQualityPlusName(heroView.qColor, heroView.qualityLevel, heroView.breakLevel);
    }
}

/// <summary>
/// Holds skill point counts, purchase count and refresh timers, with a constructor that copies
/// another instance.
/// </summary>
public class HeroSkillData
{

    public HeroSkillData()
    {
    }

    //try deep copy
    public HeroSkillData(HeroSkillData data)
    {
        // All six members are ints or floats, so the copy shares no state with the source.
        InitSkillPoint = data.InitSkillPoint;
        SkillPoint = data.SkillPoint;
        LeftTimeSecsNow = data.LeftTimeSecsNow;
        LeftTimeSecs = data.LeftTimeSecs;
        AlreadyBuyCount = data.AlreadyBuyCount;
        LastRefreshTime = data.LastRefreshTime;
    }
    public int InitSkillPoint { get; set; }
    public float LeftTimeSecs { get; set; }
    public int SkillPoint { get; set; }
    public int LeftTimeSecsNow { get; set; }
    public int AlreadyBuyCount { get; set; }
    public float LastRefreshTime { get; set; }
}
