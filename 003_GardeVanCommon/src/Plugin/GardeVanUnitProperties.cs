/*
 * Holds the combat stat block for one unit. It has plain public fields for HP, attack, defence,
 * crit, MP, skills and damage scaling, plus two private skill lookup maps, and most rates use
 * ten-thousandths. WriteExternal and ReadExternal move the persistent fields through a stream in
 * one fixed order, so the two methods must always change together. The lookup maps start empty and
 * are filled from SkillInfo only when InitUnitPropertiesData runs, so GetUnitSkillLv and
 * GetSkillOpenLv answer 0 before that call. OnInit later binds the block to its live unit by
 * creating the Virtual wrapper.
 */
namespace GardeVanCommon.Plugin
{
    using CommonAI.Zone;
    using CommonAI.Zone.Instance;
    using CommonAI.Zone.Instance.Formula;
    using CommonLang.IO;
    using CommonLang.IO.Attribute;
    using CommonLang.Property;
    using System;
    using System.Collections.Generic;
    using GardeVanCommon.Lua;
    using GardeVanCommon.Zone;

    [MessageType(720897), Desc("武将单位战斗属性")]
    public class GardeVanUnitProperties : IUnitProperties, ICloneable, IExternalizable
    {
        [Desc("当前气血/血量", "基础属性")]
        public int HP = 300;
        [Desc("最大气血/血量 为0是 默认取当前HP值", "基础属性", false)]
        public int HPMax = 0;
        [Desc("气血恢复/血量恢复(废弃无用)", "基础属性")]
        public int HPRecover = 0;
        [Desc("武力/物攻", "基础属性")]
        public int PhysicsAttack = 100;
        [Desc("护甲/物防", "基础属性")]
        public int PhysicsDefense = 10;
        [Desc("智力/魔攻", "基础属性")]
        public int MagicAttack = 80;
        [Desc("魔抗/魔防", "基础属性")]
        public int MagicDefence = 8;
        [Desc("暴击值", "基础属性")]
        public int CriticalStrike = 200;
        [Desc("暴击率（0-10000）", "基础属性")]
        public int CriticalStrikeRate = 0;
        [Desc("抗暴击值", "基础属性")]
        public int CriticalStrikeDefense = 0;
        [Desc("抗暴击率（0-10000）", "基础属性")]
        public int CriticalStrikeDefenseRate = 0;
        [Desc("每场战斗结束后，武将恢复的生命值", "关卡属性")]
        public int RecoverHPStage = 100;
        [Desc("命中率 万分比,默认10000,有效范围[0,10000]", "扩展属性")]
        public int HitRate = 0x2710;
        [Desc("闪避率 万分比,默认0,有效范围[0,10000]", "扩展属性")]
        public int DodgeRate = 0;
        [Desc("动作帧和出招间隔都会缩短,万分比格式,0表示正常", "扩展属性")]
        public int AttackSpeedRate = 0;
        [Desc("忽视敌人护甲(降低敌人物防),万分比,默认0,有效范围[0,10000]", "扩展属性")]
        public int ReducePhysicsDefense = 0;
        [Desc("忽视敌人魔抗(降低敌人法防),万分比,默认0,有效范围[0,10000]", "扩展属性")]
        public int ReduceMagicDefense = 0;
        [Desc("怒气魔法值", "扩展属性")]
        public int MP = 0;
        [Desc("每场战斗结束后，武将恢复的怒气", "关卡属性")]
        public int RecoverMPStage = 100;
        /// <summary>
        /// 0x3e8 is 1000.
        /// </summary>
        [Desc("怒气上限,默认1000", "扩展属性")]
        public int MPMax = 0x3e8;
        [Desc("怒气上限减少 ,万分比格式,默认为0", "扩展属性")]
        public int MPMaxReduceRate = 0;
        [Desc("额外获得怒气值，攻击获得的怒气 = 基础值 + 额外值", "扩展属性")]
        public int MPExtra = 0;
        [Desc("击杀单位获得怒气值，怒气 = 基础值（300） + 额外值", "扩展属性")]
        public int KillRewardMP = 0;
        [Desc("暴击造成伤害,万分比格式,默认为15000", "扩展属性", false)]
        public int CricalStrikeDamageRate = 0x3a98;
        [Desc("暴击伤害增加,万分比格式,默认为0", "扩展属性")]
        public int CricalStrikeDamageAddRate = 0;
        [Desc("暴击伤害减少,万分比格式,默认为0", "扩展属性")]
        public int CricalStrikeDamageReduceRate = 0;
        [Desc("施法速度(废弃)", "扩展属性", false)]
        public int SkillCDSpeedRate = 0;
        [Desc("释放治疗技能的整体治疗效果提升,万分比格式,默认为0", "扩展属性")]
        public int CureAllAddRate = 0;
        [Desc("影响武将的移动速度,万分比格式,默认为10000", "扩展属性")]
        public int MoveSpeedRate = 0x2710;
        [Desc("对抗中攻击目标会根据造成的伤害为自己恢复生命,万分比格式,默认为0", "特殊属性")]
        public int AbsorbHP = 0;
        [Desc("对抗中偷取目标的怒气，效果为目标的怒气减少，自己的怒气增加,万分比格式,默认为0", "特殊属性")]
        public int StealMP = 0;
        [Desc("免疫状态控制,逗号隔开", "特殊属性")]
        public string ImmuneState = "";
        [Desc("反弹武力伤害，不会反弹智力伤害,万分比格式,默认为0", "特殊属性")]
        public int ReboundPhyAtt = 0;
        [Desc("吸收武力(物理)伤害，当吸收量超过设定值时护盾失效,当设定值为-1时，可无限吸收武力(物理)伤害", "特殊属性")]
        public int AbsorbPhyAtt = 0;
        [Desc("吸收智力(魔法)伤害，当吸收量超过设定值时护盾失效,当设定值为-1时，可无限吸收智力(魔法)伤害", "特殊属性")]
        public int AbsorbMagAtt = 0;
        [Desc("提升武将所有技能的等级", "技能属性")]
        public int AddAllSkillLv = 0;
        [Desc("循环释放技能序列, 用逗号隔开", "技能属性")]
        public string LaunchSkillQueue = "";
        [Desc("已经激活的技能, 用逗号隔开,默认全部激活为空", "技能属性")]
        public string LaunchSkillActive = "";
        [Desc("释放技能之间间隔 毫秒数 默认2000", "技能属性")]
        public int LaunchSkillInterval = 0x7d0;
        [Desc("释放技能之间间隔加成 万分比[0-10000]", "技能属性")]
        public int LaunchSkillIntervalRate = 0;
        [Desc("单位技能以及对应的技能等级", "技能信息")]
        public List<SkillLevelData> SkillInfo = new List<SkillLevelData>();
        /// <summary>
        /// Maps skill ID to skill level. InitSkillInfo and SetSkillLv fill it, and GetUnitSkillLv
        /// reads it. Clone copies it, but the stream methods never write it.
        /// </summary>
        private Dictionary<int, int> mSkillInfoMap = new Dictionary<int, int>();
        /// <summary>
        /// Maps skill ID to open level and is filled only by InitSkillInfo. Unlike the level map,
        /// no method re-creates it when null, so it relies on its field initialiser.
        /// </summary>
        private Dictionary<int, int> mSkillOpenLv = new Dictionary<int, int>();
        [Desc("攻击者物理伤害增加或减少百分比（比如：造成的伤害降低50%），默认为100%", "扩展属性")]
        public int hurtPoro = 0x2710;
        [Desc("受击者承物理受伤害增加或减少百分比（比如：受到的伤害降低50%），默认为0%", "扩展属性")]
        public int defPoro = 0;
        [Desc("攻击者魔法伤害增加或减少百分比（比如：造成的伤害降低50%），默认为100%", "扩展属性")]
        public int magicHurtPoro = 0x2710;
        [Desc("受击者承魔法受伤害增加或减少百分比（比如：受到的伤害降低50%），默认为0%", "扩展属性")]
        public int magicDefPoro = 0;
        [Desc("施法者最终治疗效果增加或减少百分比（比如治疗效果降低50%），默认为100%", "扩展属性")]
        public int curePoro = 0x2710;
        [Desc("单位受终治疗效果增加或减少百分比（比如治疗效果降低50%），默认为100%", "扩展属性")]
        public int healPoro = 0x2710;
        [Desc("战斗力.", "扩展属性")]
        public int combatValue = 0;
        [Desc("重生等待时间.", "扩展属性")]
        public int rebirthTimeMS = 0;
        [Desc("可重生次数.", "扩展属性")]
        public int rebirthTimes = 0;
        [Desc("最终伤害加成，对应于公会副本，默认为0", "扩展属性")]
        public int dmgPoro = 0;
        [Desc("中buff时候改变生命周期，默认为10000", "万分比格式")]
        public short ChangeBuffLifetime = 0x2710;
        [Desc("死亡时候击杀者获得怒气几率，默认为10000", "万分比格式")]
        public short DeadAwardMP = 0x2710;
        [Desc("是否释放技能时获得怒气", "开关bool值")]
        public bool IsLaunchSkillAwardMP = true;
        [Desc("攻击者最终造成伤害额外增加，默认为0", "万分比格式")]
        public short ExtraAddDamage = 0;
        [Desc("是否是女性，默认为false为男", "开关bool值")]
        public bool IsFemale = false;
        /// <summary>
        /// Has no Desc attribute, unlike its neighbours. It is still cloned and streamed as an S32.
        /// </summary>
        public int InvincibleAttackDamage = 0;
        [Desc("是否是元素武将(左慈),只能有一个武将，默认为false", "开关bool值")]
        public bool IsElement = false;
        [Desc("受击者最终承受伤害额外减少，默认为0", "万分比格式")]
        public short ExtraReduceDamage = 0;
        [Desc("变身循环释放技能序列, 用逗号隔开", "技能属性")]
        public string MakeAvatarSkillQueue = "";
        /// <summary>
        /// These runtime flags are copied by Clone but are not written or read by the stream
        /// methods, so a streamed copy starts with them at their defaults.
        /// </summary>
        public bool mustCritNextAction = false;
        public int needRemoveMustCritNextAction = 0;
        public bool deadTriggerDmg = false;
        public float ExtraData1;
        public float ExtraData2;
        public float ExtraData3;

        /// <summary>
        /// Copies each public stat. SkillInfo, mSkillInfoMap and mSkillOpenLv get new containers,
        /// but the list holds the same SkillLevelData objects. The clone also takes the same
        /// Summoner.
        /// </summary>
        public object Clone()
        {
            GardeVanUnitProperties properties;
            (properties = new GardeVanUnitProperties()).Summoner = this.Summoner;
            properties.HP = this.HP;
            properties.HPMax = this.HPMax;
            properties.HPRecover = this.HPRecover;
            properties.PhysicsAttack = this.PhysicsAttack;
            properties.PhysicsDefense = this.PhysicsDefense;
            properties.MagicAttack = this.MagicAttack;
            properties.MagicDefence = this.MagicDefence;
            properties.CriticalStrike = this.CriticalStrike;
            properties.CriticalStrikeRate = this.CriticalStrikeRate;
            properties.CriticalStrikeDefense = this.CriticalStrikeDefense;
            properties.CriticalStrikeDefenseRate = this.CriticalStrikeDefenseRate;
            properties.RecoverHPStage = this.RecoverHPStage;
            properties.RecoverMPStage = this.RecoverMPStage;
            properties.HitRate = this.HitRate;
            properties.DodgeRate = this.DodgeRate;
            properties.AttackSpeedRate = this.AttackSpeedRate;
            properties.ReducePhysicsDefense = this.ReducePhysicsDefense;
            properties.ReduceMagicDefense = this.ReduceMagicDefense;
            properties.MP = this.MP;
            properties.MPMax = this.MPMax;
            properties.MPMaxReduceRate = this.MPMaxReduceRate;
            properties.MPExtra = this.MPExtra;
            properties.KillRewardMP = this.KillRewardMP;
            properties.CricalStrikeDamageRate = this.CricalStrikeDamageRate;
            properties.CricalStrikeDamageAddRate = this.CricalStrikeDamageAddRate;
            properties.CricalStrikeDamageReduceRate = this.CricalStrikeDamageReduceRate;
            properties.SkillCDSpeedRate = this.SkillCDSpeedRate;
            properties.CureAllAddRate = this.CureAllAddRate;
            properties.MoveSpeedRate = this.MoveSpeedRate;
            properties.AbsorbHP = this.AbsorbHP;
            properties.StealMP = this.StealMP;
            properties.ImmuneState = this.ImmuneState;
            properties.ReboundPhyAtt = this.ReboundPhyAtt;
            properties.AbsorbPhyAtt = this.AbsorbPhyAtt;
            properties.AbsorbMagAtt = this.AbsorbMagAtt;
            properties.AddAllSkillLv = this.AddAllSkillLv;
            properties.LaunchSkillQueue = this.LaunchSkillQueue;
            properties.LaunchSkillActive = this.LaunchSkillActive;
            properties.LaunchSkillInterval = this.LaunchSkillInterval;
            properties.LaunchSkillIntervalRate = this.LaunchSkillIntervalRate;
            properties.SkillInfo = new List<SkillLevelData>(this.SkillInfo);
            // Copying the filled maps means a clone made after InitUnitPropertiesData already has
            // its lookups. Calling InitUnitPropertiesData on it again would hit Dictionary.Add
            // with keys that already exist and throw.
            properties.mSkillInfoMap = new Dictionary<int, int>(this.mSkillInfoMap);
            properties.mSkillOpenLv = new Dictionary<int, int>(this.mSkillOpenLv);
            properties.hurtPoro = this.hurtPoro;
            properties.defPoro = this.defPoro;
            properties.magicHurtPoro = this.magicHurtPoro;
            properties.magicDefPoro = this.magicDefPoro;
            properties.curePoro = this.curePoro;
            properties.healPoro = this.healPoro;
            properties.combatValue = this.combatValue;
            properties.rebirthTimeMS = this.rebirthTimeMS;
            properties.rebirthTimes = this.rebirthTimes;
            properties.mustCritNextAction = this.mustCritNextAction;
            properties.deadTriggerDmg = this.deadTriggerDmg;
            properties.needRemoveMustCritNextAction = this.needRemoveMustCritNextAction;
            properties.dmgPoro = this.dmgPoro;
            properties.ChangeBuffLifetime = this.ChangeBuffLifetime;
            properties.DeadAwardMP = this.DeadAwardMP;
            properties.IsLaunchSkillAwardMP = this.IsLaunchSkillAwardMP;
            properties.ExtraAddDamage = this.ExtraAddDamage;
            properties.IsFemale = this.IsFemale;
            properties.InvincibleAttackDamage = this.InvincibleAttackDamage;
            properties.IsElement = this.IsElement;
            properties.ExtraReduceDamage = this.ExtraReduceDamage;
            properties.MakeAvatarSkillQueue = this.MakeAvatarSkillQueue;
            return properties;
        }

        public int GetSkillLv(AttackSource source)
        {
            // The attack's Properties must be an GardeVanAttackProperties. If they are not, the cast
            // yields null and the read throws.
            int skillID = (source.Attack.Properties as GardeVanAttackProperties).fromSkillID;
            // A skill ID missing from the level map yields 0, not an error.
            return this.GetUnitSkillLv(skillID);
        }

        /// <summary>
        /// Adds one level entry outside SkillInfo. Dictionary.Add throws ArgumentException if the
        /// ID is already present, for example one loaded by InitSkillInfo. The entry is not added
        /// to SkillInfo or mSkillOpenLv, so it is not streamed and has no open level.
        /// </summary>
        public void SetSkillLv(int skillID, int lv)
        {
            if (this.mSkillInfoMap != null)
            {
                this.mSkillInfoMap.Add(skillID, lv);
            }
        }

        public int GetSkillOpenLv(AttackSource source)
        {
            // Has the same requirement as GetSkillLv: the attack's Properties must be a
            // GardeVanAttackProperties or the read throws.
            int skillID = (source.Attack.Properties as GardeVanAttackProperties).fromSkillID;
            return this.GetSkillOpenLv(skillID);
        }

        public int GetSkillOpenLv(int skillID)
        {
            int num = 0;
            // TryGetValue sets num to 0 when the key is missing, so unknown skills report open
            // level 0.
            this.mSkillOpenLv.TryGetValue(skillID, out num);
            return num;
        }

        public int GetUnitSkillLv(int skillID)
        {
            // Answers 0 both when the map is null and when the ID is absent.
            return ((this.mSkillInfoMap != null) ? (this.mSkillInfoMap.ContainsKey(skillID) ? this.mSkillInfoMap[skillID] : 0) : 0);
        }

        /// <summary>
        /// Turns SkillInfo into the two lookups. For example, an entry {skillID 101, skillLv 3,
        /// skillOpenLv 2} gives level map 101→3 and open map 101→2. Add throws on a skillID
        /// repeated in the list, and on a second run over the same data.
        /// </summary>
        private void InitSkillInfo()
        {
            if (this.SkillInfo != null)
            {
                // Only the level map gets this null guard; mSkillOpenLv is used as is.
                if (this.mSkillInfoMap == null)
                {
                    this.mSkillInfoMap = new Dictionary<int, int>();
                }
                foreach (SkillLevelData data in this.SkillInfo)
                {
                    this.mSkillInfoMap.Add(data.skillID, data.skillLv);
                    this.mSkillOpenLv.Add(data.skillID, data.skillOpenLv);
                }
            }
        }

        /// <summary>
        /// Call it once, after SkillInfo holds its final contents, for example after ReadExternal.
        /// Calling it earlier leaves the maps stale, and calling it twice throws on duplicate keys.
        /// </summary>
        public void InitUnitPropertiesData()
        {
            this.InitSkillInfo();
        }

        public void OnInit(InstanceUnit owner)
        {
            UnitInfo info = owner.info;
            // Virtual stays null until this runs. The wrapper receives the owner, the owner's info
            // and this block.
            this.Virtual = new GardeVanVirtualUnit(owner, info, this);
        }

        /// <summary>
        /// Reads fields in exactly the order and widths WriteExternal writes them. Most are S32,
        /// the four short fields are S16, the three flags are Bool, the four strings are UTF, and
        /// the skill list comes in the middle. The method does not rebuild the skill maps.
        /// </summary>
        public void ReadExternal(IInputStream input)
        {
            this.HP = input.GetS32();
            this.HPMax = input.GetS32();
            this.HPRecover = input.GetS32();
            this.PhysicsAttack = input.GetS32();
            this.PhysicsDefense = input.GetS32();
            this.MagicAttack = input.GetS32();
            this.MagicDefence = input.GetS32();
            this.CriticalStrike = input.GetS32();
            this.CriticalStrikeRate = input.GetS32();
            this.CriticalStrikeDefense = input.GetS32();
            this.CriticalStrikeDefenseRate = input.GetS32();
            this.RecoverHPStage = input.GetS32();
            this.RecoverMPStage = input.GetS32();
            this.HitRate = input.GetS32();
            this.DodgeRate = input.GetS32();
            this.AttackSpeedRate = input.GetS32();
            this.ReducePhysicsDefense = input.GetS32();
            this.ReduceMagicDefense = input.GetS32();
            this.MP = input.GetS32();
            this.MPMax = input.GetS32();
            this.MPMaxReduceRate = input.GetS32();
            this.MPExtra = input.GetS32();
            this.KillRewardMP = input.GetS32();
            this.CricalStrikeDamageRate = input.GetS32();
            this.CricalStrikeDamageAddRate = input.GetS32();
            this.CricalStrikeDamageReduceRate = input.GetS32();
            this.SkillCDSpeedRate = input.GetS32();
            this.CureAllAddRate = input.GetS32();
            this.MoveSpeedRate = input.GetS32();
            this.AbsorbHP = input.GetS32();
            this.StealMP = input.GetS32();
            this.ImmuneState = input.GetUTF();
            this.ReboundPhyAtt = input.GetS32();
            this.AbsorbPhyAtt = input.GetS32();
            this.AbsorbMagAtt = input.GetS32();
            this.AddAllSkillLv = input.GetS32();
            this.LaunchSkillQueue = input.GetUTF();
            this.LaunchSkillActive = input.GetUTF();
            this.LaunchSkillInterval = input.GetS32();
            this.LaunchSkillIntervalRate = input.GetS32();
            // Each list element is read by SkillLevelData's own ReadExternal, which carries only
            // skillID and skillLv.
            this.SkillInfo = input.GetList<SkillLevelData>(new GetData<SkillLevelData>(input.GetExt<SkillLevelData>));
            this.hurtPoro = input.GetS32();
            this.defPoro = input.GetS32();
            this.magicHurtPoro = input.GetS32();
            this.magicDefPoro = input.GetS32();
            this.curePoro = input.GetS32();
            this.healPoro = input.GetS32();
            this.combatValue = input.GetS32();
            this.rebirthTimeMS = input.GetS32();
            this.rebirthTimes = input.GetS32();
            // From here on the widths change, so a read order that drifts from the write order
            // misaligns every later field.
            this.ChangeBuffLifetime = input.GetS16();
            this.DeadAwardMP = input.GetS16();
            this.IsLaunchSkillAwardMP = input.GetBool();
            this.ExtraAddDamage = input.GetS16();
            this.IsFemale = input.GetBool();
            this.InvincibleAttackDamage = input.GetS32();
            this.IsElement = input.GetBool();
            this.ExtraReduceDamage = input.GetS16();
            this.MakeAvatarSkillQueue = input.GetUTF();
        }

        public override string ToString()
        {
            // Returns a fixed label, the same for every instance, not a dump of the stats.
            return "GardeVan 单位扩展属性";
        }

        /// <summary>
        /// The two skill maps, Summoner, Virtual and the runtime flags declared after
        /// MakeAvatarSkillQueue are not written. A reader gets only what is listed here.
        /// </summary>
        public void WriteExternal(IOutputStream output)
        {
            output.PutS32(this.HP);
            output.PutS32(this.HPMax);
            output.PutS32(this.HPRecover);
            output.PutS32(this.PhysicsAttack);
            output.PutS32(this.PhysicsDefense);
            output.PutS32(this.MagicAttack);
            output.PutS32(this.MagicDefence);
            output.PutS32(this.CriticalStrike);
            output.PutS32(this.CriticalStrikeRate);
            output.PutS32(this.CriticalStrikeDefense);
            output.PutS32(this.CriticalStrikeDefenseRate);
            output.PutS32(this.RecoverHPStage);
            output.PutS32(this.RecoverMPStage);
            output.PutS32(this.HitRate);
            output.PutS32(this.DodgeRate);
            output.PutS32(this.AttackSpeedRate);
            output.PutS32(this.ReducePhysicsDefense);
            output.PutS32(this.ReduceMagicDefense);
            output.PutS32(this.MP);
            output.PutS32(this.MPMax);
            output.PutS32(this.MPMaxReduceRate);
            output.PutS32(this.MPExtra);
            output.PutS32(this.KillRewardMP);
            output.PutS32(this.CricalStrikeDamageRate);
            output.PutS32(this.CricalStrikeDamageAddRate);
            output.PutS32(this.CricalStrikeDamageReduceRate);
            output.PutS32(this.SkillCDSpeedRate);
            output.PutS32(this.CureAllAddRate);
            output.PutS32(this.MoveSpeedRate);
            output.PutS32(this.AbsorbHP);
            output.PutS32(this.StealMP);
            output.PutUTF(this.ImmuneState);
            output.PutS32(this.ReboundPhyAtt);
            output.PutS32(this.AbsorbPhyAtt);
            output.PutS32(this.AbsorbMagAtt);
            output.PutS32(this.AddAllSkillLv);
            output.PutUTF(this.LaunchSkillQueue);
            output.PutUTF(this.LaunchSkillActive);
            output.PutS32(this.LaunchSkillInterval);
            output.PutS32(this.LaunchSkillIntervalRate);
            // Each element is written through its own WriteExternal, so skillOpenLv does not
            // travel with the list.
            output.PutList<SkillLevelData>(this.SkillInfo, new PutData<SkillLevelData>(output.PutExt));
            output.PutS32(this.hurtPoro);
            output.PutS32(this.defPoro);
            output.PutS32(this.magicHurtPoro);
            output.PutS32(this.magicDefPoro);
            output.PutS32(this.curePoro);
            output.PutS32(this.healPoro);
            output.PutS32(this.combatValue);
            output.PutS32(this.rebirthTimeMS);
            output.PutS32(this.rebirthTimes);
            output.PutS16(this.ChangeBuffLifetime);
            output.PutS16(this.DeadAwardMP);
            output.PutBool(this.IsLaunchSkillAwardMP);
            output.PutS16(this.ExtraAddDamage);
            output.PutBool(this.IsFemale);
            output.PutS32(this.InvincibleAttackDamage);
            output.PutBool(this.IsElement);
            output.PutS16(this.ExtraReduceDamage);
            output.PutUTF(this.MakeAvatarSkillQueue);
        }

        /// <summary>
        /// Set only by OnInit.
        /// </summary>
        public GardeVanVirtualUnit Virtual { get; private set; }

        /// <summary>
        /// Clone passes the same Summoner to the copy. No method in this class sets it.
        /// </summary>
        public GardeVanUnit Summoner { get; internal set; }
    }
}
