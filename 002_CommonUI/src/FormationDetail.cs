/*
 * Describes one player's formation for display and duels: role identity fields, a Formation with
 * its position map, and the heroes keyed by hero id. The two static builders fill it either from
 * the local player's data or from a PVP opponent's view. Hero lookups, solo-hero selection and the
 * conversion of a hero's property list into battle unit properties all read the heros dictionary
 * and formation.PosInfo, so both must be filled before those methods are called.
 */
using System;
using System.Collections.Generic;
using GardeVanCommon.Plugin;
using com.GardeVan.Protocol;


public class FormationDetail
{
	public string roleID { get; set; }
	public string roleName { get; set; }
	public string roleHead { get; set; }
	public string roleHeadFrame { get; set; }

	public int roleVip { get; set; }
	public int roleSex { get; set; }
	public int roleLevel { get; set; }
	public int roleFightVal { get; set; }

	public int roleServerShowID { get; set; }
	public string roleServerName { get; set; }

	public string roleGuildName { get; set; }

    public Formation formation { get; set; }

	public Dictionary<string, HeroData> heros { get; set; }
	
	/// <summary>
	/// Builds a new list from the dictionary values on each read, so callers may change the list
	/// without touching heros.
	/// </summary>
	public List<HeroData> heroList
	{
		get {
			List<HeroData> result = new List<HeroData>(heros.Values);
			return result;
		}
	}

	public List<HeroData> formationHeroList
	{
		get {
			List<HeroData> list = new List<HeroData>();
			foreach (FormationPosView item in formation.PosInfo.Values) {
				// Only positions with index below 9 count as formation slots; each such position's
				// hero id must be a key in heros, since the indexer is used without a check.
				if (item.index < 9) {
					HeroData heroData = heros[item.heroId];
					list.Add(heroData);
				}
			}
			
			return list;
		}
	}
	
	public FormationDetail()
	{
        heros = new Dictionary<string, HeroData>();
    }
	
	/// <summary>
	/// Scans the keys one by one; when no key matches it logs an error and returns null.
	/// </summary>
	public HeroData GetHeroDataByHeroId(string heroId)
	{
		foreach (string item in heros.Keys) {
			if (item == heroId) {
				return heros[item];
			}
		}
		
		Debuger.LogError("can't find heroData by heroId = " + heroId);
		return null;
	}

	/// <summary>
	/// Matches on the hero config's template ID rather than the hero id, and returns the first
	/// match or null after logging.
	/// </summary>
	public HeroData GetHeroData(int templeteID)
	{
		foreach (var hero in heroList) {
			if (hero.heroConfig.ID == templeteID)
				return hero;
		}
		
		Debuger.LogError("can't find heroData by templeteID = " + templeteID);
		return null;
	}

    /// <summary>
    /// Uses the first position holding this hero; a hero with no position in the formation is never
    /// in a solo position.
    /// </summary>
    public bool inSoloPos(string id)
    {
        foreach (var item in formation.PosInfo.Values) {
            if (item.heroId == id) {
                return Util.inSoloPos(item.index);
            }
        }
        return false;
    }
	public HeroData GetSoloHero()
	{
		// First pass counts heroes that are solo-capable and stand in a solo position, so a random
		// pick can be made among them.
		int count = 0;
		foreach (var hero in formationHeroList) {
			if (hero.heroConfig.IsSolo == 1 && inSoloPos(hero.heroView.id)) {
				count++;
			}
		}
		// The integer overload excludes the upper bound, so with 3 eligible heroes index is 0, 1
		// or 2.
		int index = UnityEngine.Random.Range(0, count);
		count = 0;
		// Second pass walks the same filter again and returns the hero whose running count equals
		// index; with index 2 that is the third eligible hero. With no eligible hero nothing
		// matches and null is returned.
		foreach (var hero in formationHeroList) {
            if (hero.heroConfig.IsSolo == 1 && inSoloPos(hero.heroView.id)) {
				if (count == index) {
					return hero;
				}
				else {
					count++;
				}
			}
		}
		
		return null;
	}

    /// <summary>
    /// Searches all heroes, not only those placed in the formation, and ignores position.
    /// </summary>
    public HeroData GetSoloHeroByID(int id)
    {
        foreach (var hero in heroList) {
            if (hero.heroConfig.IsSolo == 1 && hero.heroConfig.ID == id) {
                return hero;
            }
        }

        return null;
    }

    /// <summary>
    /// Uses the same filter as GetSoloHero and returns the template IDs in formation order.
    /// </summary>
    public List<int> GetSoloHeroIDs()
    {
        List<int> ids = new List<int>();
        foreach (var hero in formationHeroList) {
            if (hero.heroConfig.IsSolo == 1 && inSoloPos(hero.heroView.id)) {
                ids.Add(hero.heroConfig.ID);
            }
        }

        return ids;
    }

    /// <summary>
    /// Builds a duel unit from a hero's view and the battle properties computed by getSoloHeroProp;
    /// a null hero gives null.
    /// </summary>
    public DuelUnitView GetOneSoloHeroUnit(int identity, HeroData soloHero)
    {
       if (soloHero == null)
            return null;
        DuelUnitView result = new DuelUnitView();
        result.identity = identity;
        result.type = DuelTemplateType.DuelTemplateTypeHero;
        result.templateId = soloHero.TemplateID;
        result.name = soloHero.heroView.name;
        var soloHeroProp = getSoloHeroProp(soloHero);
        // Current and last HP both start at the computed HP, which already has the battle HP rate
        // applied.
        result.hp = soloHeroProp.HP;
        result.maxHp = soloHeroProp.HPMax;
        result.sp = soloHeroProp.MP;
        result.maxSp = soloHeroProp.MPMax;
        result.lastHp = soloHeroProp.HP;
        result.power = soloHeroProp.PhysicsAttack;
        result.star = soloHero.heroView.star;
        result.colorLevel = soloHero.heroView.qColor;
        result.quality = soloHero.heroView.qualityLevel;
        result.level = soloHero.heroView.level;
        // brave and calm are read raw from the view's property list and default to 0 when absent.
        result.brave = getHeroPro(soloHero, "brave");
        result.calm = getHeroPro(soloHero, "calm");
        result.intel = soloHeroProp.MagicAttack;
        result.dodge = soloHeroProp.DodgeRate;
        result.critRate = soloHeroProp.CriticalStrikeRate;
        result.critResRate = soloHeroProp.CriticalStrikeDefenseRate;
        result.damageRes = soloHeroProp.defPoro;
        result.breakLevel = soloHero.heroView.breakLevel;
        // The skill is attached only when a solo skill config exists for the hero's SoloSkill;
        // otherwise skill stays unset.
        SoloSkillConfig config = SoloSkillConfig.GetSoloSkillConfig(soloHero.heroConfig.SoloSkill);
        if (config != null) {
            result.skill = new DuelSkillTemplateView();
            result.skill.id = config.ID;
            result.skill.target = config.Target;
            result.skill.effectProperty = config.Prop;
            result.skill.effectValue = config.Value;
            result.skill.time = config.Time;
            result.skill.desc = config.BuffName;
            result.skill.icon = config.Icon;
        }
        return result;
    }

    /// <summary>
    /// Returns the value of the first property whose code equals key, or 0 when none does.
    /// </summary>
    private int getHeroPro(HeroData hero, string key)
    {
        foreach (var item in hero.heroView.properties) {
            if (key.Equals(item.code)) {
                return item.value;
            }
        }
        return 0;
    }

    /// <summary>
    /// Converts a hero's config and server property list into battle unit properties, matching each
    /// property by its code string.
    /// </summary>
    public GardeVanUnitProperties getSoloHeroProp(HeroData hero)
    {
        HeroConfig config = hero.heroConfig;
        HeroView view = hero.heroView;
        GardeVanUnitProperties unit = new GardeVanUnitProperties();
        unit.LaunchSkillInterval = config.ActSpace; //[c.custom_int]自动攻击间隔时间ms
        // The active skills and the revive count come from the hero, as in HeroData; the revive
        // time is read only when there is a revive.
        unit.LaunchSkillActive = hero.getActiveSkill();
        // The revive count is derived from the active skills, so LaunchSkillActive must be set
        // first.
        unit.rebirthTimes = hero.getRebirthTimes(unit.LaunchSkillActive);
        if (unit.rebirthTimes > 0) {
            unit.rebirthTimeMS = Util.BattleMgr.GetUnitProp(config.ID).rebirthTimeMS;
        } else {
            unit.rebirthTimeMS = 0;
        }
        // The skill queue also depends on the active skills; a "span" property later in the loop
        // overrides the interval taken from config.
        unit.LaunchSkillQueue = config.getSkillQueue(unit.LaunchSkillActive);  //[c.custom_int]自动攻击技能队列
        unit.combatValue = view.compositeCombat;
        // Null entries are logged and skipped; unknown codes and "move_speed%" set nothing, and a
        // repeated code overwrites the earlier value.
        for (int i = 0; i < view.properties.Length; i++) {
            GrowableProperty prop = view.properties[i];
            if (prop == null) {
                Debuger.Log(string.Format("server error ! heroData.heroView.properties[{0}] is null !", i));
                continue;
            }
            GrowableProperty growinfo = null;
            if (prop != null)
                growinfo = prop;
            // growinfo is the property itself, so the value is value plus grow truncated to int;
            // value 100 with grow 20.7 gives 120.
            int propValue = prop.value + (growinfo == null ? 0 : (int)growinfo.grow);
            switch (prop.code) {
                case "hp":
                    // HP and HPMax start equal, scaled by the battle HP rate; 1000 at a rate of
                    // 1.5 gives 1500.
                    unit.HP = unit.HPMax = (int)(propValue * Util.BattleMgr.GetBattleHPRate());
                    break;
                case "power":
                    unit.PhysicsAttack = propValue;
                    break;
                case "magic":
                    unit.MagicAttack = propValue;
                    break;
                case "armor":
                    unit.PhysicsDefense = propValue;
                    break;
                case "defPoro%":
                    // The value is clamped to the range 0 to 6600.
                    int Value = propValue;
                    if (Value < 0)
                        Value = 0;
                    if (Value > 6600)
                        Value = 6600;
                    unit.defPoro = Value;
                    break;
                case "resist":
                    unit.MagicDefence = propValue;
                    break;
                case "magicDefPoro%":
                    // Only the grow part is used here, without the base value.
                    unit.magicDefPoro = growinfo == null ? 0 : (int)growinfo.grow;
                    break;
                case "crit":
                    unit.CriticalStrike = propValue;
                    break;
                case "crit%":
                    unit.CriticalStrikeRate = propValue;
                    break;
                case "crit_res":
                    unit.CriticalStrikeDefense = propValue;
                    break;
                case "crit_res%":
                    unit.CriticalStrikeDefenseRate = propValue;
                    break;
                case "hp_rec":
                    unit.RecoverHPStage = propValue;
                    break;
                case "dodge%":
                    unit.DodgeRate = propValue;
                    break;
                case "att_speed%":
                    unit.LaunchSkillIntervalRate = propValue;
                    unit.AttackSpeedRate = propValue;
                    break;
                case "armor_pierce%":
                    unit.ReducePhysicsDefense = propValue;
                    break;
                case "resist_pierce%":
                    unit.ReduceMagicDefense = propValue;
                    break;
                case "anger":
                    unit.MP = propValue;
                    break;
                case "anger_rec":
                    unit.RecoverMPStage = propValue;
                    break;
                case "anger_save%":
                    unit.MPMaxReduceRate = propValue;
                    break;
                case "crit_damage%":
                    unit.CricalStrikeDamageAddRate = propValue;
                    break;
                case "hp_cure%":
                    unit.CureAllAddRate = propValue;
                    break;
                case "healPoro%":
                    unit.healPoro = propValue;
                    break;
                case "hurtPoro%":
                    unit.hurtPoro = propValue;
                    break;
                case "magicHurtPoro%":
                    unit.magicHurtPoro = propValue;
                    break;
                case "move_speed%":
                    break;
                case "crit_redamage%":
                    unit.CricalStrikeDamageReduceRate = propValue;
                    break;
                case "ll%":
                    unit.AbsorbHP = propValue;
                    break;
                case "al%":
                    unit.StealMP = propValue;
                    break;
                case "ref":
                    unit.ReboundPhyAtt = propValue;
                    break;
                case "psh":
                    unit.AbsorbPhyAtt = propValue;
                    break;
                case "msh":
                    unit.AbsorbMagAtt = propValue;
                    break;
                case "skills":
                    unit.AddAllSkillLv = propValue;
                    break;
                case "span":
                    unit.LaunchSkillInterval = propValue;
                    break;
                case "ChangeBuffLifetime%":
                    // Stored as 10000 minus the value and cast to short; 2000 becomes 8000.
                    unit.ChangeBuffLifetime = (short)(10000 - propValue);
                    break;
                case "DeadAwardMP%":
                    unit.DeadAwardMP = (short)(10000 - propValue);
                    break;
                default:
                    break;
            }
        }

        // Runs after the loop because MPMaxReduceRate comes from the properties; a battle max of
        // 1000 with a rate of 2000 gives 1000 * 8000 / 10000 = 800.
        unit.MPMax = (int)(Util.BattleMgr.GetBattleMaxMP() * (10000 - unit.MPMaxReduceRate) / 10000f);

        return unit;
    }

    /// <summary>
    /// Builds the detail of the current player for formation f from the global role data.
    /// </summary>
    public static FormationDetail GenerateMyDetailInfo(Formation f)
	{
		RoleData roleData = GameDataManager.Instance.roleData;
		
		FormationDetail info = new FormationDetail();
		
		info.roleID = GameDataManager.Instance.roleData.roleView.id;
		info.roleName = GameDataManager.Instance.roleData.roleView.name;
		info.roleSex = GameDataManager.Instance.roleData.roleView.sex;
		// Element 0 of the head data is the head image and element 1 the frame.
		info.roleHead = UIUtils.GetMineHeadImgBorder()[0];
		info.roleHeadFrame = UIUtils.GetMineHeadImgBorder()[1];
		info.roleVip = GameDataManager.Instance.roleData.roleView.vip;
		info.roleLevel = GameDataManager.Instance.roleData.roleView.level;

		// The fight value comes from the default formation, not from f.
		info.roleFightVal = GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat;
		
		info.formation = f;

		foreach (FormationPosView v in f.PosInfo.Values) {
			HeroData heroData = roleData.GetHeroByID(v.heroId);			
			// Each position's hero is fetched from the role data by id; Dictionary.Add throws on a
			// repeated hero id, so every position must hold a different hero.
			info.heros.Add(heroData.heroView.id, heroData);
		}
		
		return info;
	}

	/// <summary>
	/// Builds an opponent's detail from a PVP view, creating Formation and HeroData objects from
	/// the view rather than reading local hero data.
	/// </summary>
	public static FormationDetail FromPvpOpponentFormationView(PvpOpponentFormationView v, string roleID, string roleName, string roleHead, int vip, int sex, int lv)
	{
		FormationDetail info = new FormationDetail();
		
		info.roleID = roleID;
		info.roleName = roleName;
		// The head string is split on '~': "h1~f2" gives head "h1" and frame "f2", and a string
		// without '~' sets only the head.
		string[] headInfos = roleHead.Split(new char[]{'~'});
		if (headInfos.IsNotEmpty()) {
			info.roleHead = headInfos[0];
			if (headInfos.Length > 1)
				info.roleHeadFrame = headInfos[1];
		} else {
			info.roleHead = roleHead;
		}

		info.roleVip = vip;
		info.roleSex = sex;
		info.roleLevel = lv;

		info.formation = new Formation();
		info.formation.id = v.view.id;
		info.formation.index = v.view.index;
        // Break data is looked up in the break table from the buff advanced type and its level.
        info.formation.formationBreak = FormationBreakConfig.GetDataStatic(v.view.GetBuffAdvancedLevel(v.view.buffAdvancedType), v.view.buffAdvancedType);
		
		if (v.view.postions != null) {
			foreach (FormationPosView vi in v.view.postions) {
				// Each position is keyed by its index cast to HeroPositionType; two entries with
				// the same index leave the later one.
				Constants.HeroPositionType positon = (Constants.HeroPositionType)vi.index;
				info.formation.PosInfo[positon] = vi;
			}
		}
		
		// The buff is resolved through the local formation data by the opponent's buff item id.
		info.formation.currFormationBuff = GameDataManager.Instance.formationData.GetFormationBuff(v.view.buffItemId);
		
		if (v.heros != null) {
			foreach (var vh in v.heros) {
				HeroData hero = new HeroData();
				
				hero.heroView = vh;
				hero.heroSkillLevels = IceConvertHelper.ConvertIntIntPairs(vh.skills);	//skill type and level
				// Skill pairs are converted into skill levels and the config is looked up by
				// template id, so each hero has what getSoloHeroProp reads.
				hero.heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(vh.templateId);
				
				info.heros.Add(vh.id, hero);
			}
		}
		
		// The fight value is taken from the view's battle power rather than computed from the
		// heroes.
		info.roleFightVal = v.view.battlePower;
		
		return info;
	}
}
