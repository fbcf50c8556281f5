/*
 * Attaches battle logic to one GardeVanUnit: it keeps the card values in mProp and a live copy in
 * mMirrorProp, and turns each incoming hit into a final damage number. Hits go through Lua skill
 * scripts, XSG buff wrappers or the skill-0 template. Percentage and per-ten-thousand modifiers
 * are then applied and validation events are sent. Engine buffs arrive through OnBuffBegin and
 * OnBuffEnd and are wrapped into two maps, normal and halo. The normal map drives immunity checks,
 * shields, the cached status flags and debuff acceptance, while the halo map is copied onto allied
 * or enemy units. Buff removals requested during damage work are queued and applied by
 * SettleBuffRemoveList, and a nested timer advanced by Update limits how often hits count as
 * damaging reactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using GardeVanCommon.Zone;
using GardeVanCommon.Zone.XSGEffect;
using CommonLang;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Zone.Helper;
using GardeVanCommon.Lua;
using GardeVanCommon.Plugin.XSGEffect;
namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// Per-unit battle state for one GardeVanUnit: mirrored properties, buff and halo-buff maps,
    /// status flags, damage and healing formulas, and scene listeners. mProp holds the card values
    /// and mMirrorProp holds the live values that buffs change.
    /// </summary>
    public class GardeVanVirtualUnit
    {
        #region 属性
        /// <summary>
        /// API整个的场景
        /// </summary>
        public GardeVanScene XSGScene
        {
            get
            {
                // Forwards to the wrapped unit, so it only works once the constructor has set
                // mUnit.
                return mUnit.XSGScene;
            }
        }
        #endregion
        #region 成员变量
        /// <summary>
        /// 单位的信息
        /// </summary>
        public readonly UnitInfo mInfo;
        /// <summary>
        /// 单位实体
        /// </summary>
        public readonly GardeVanUnit mUnit;

        /// <summary>
        /// 单位角色卡属性
        /// </summary>
        public readonly GardeVanUnitProperties mProp;

        /// <summary>
        /// 动态属性
        /// </summary>
        public GardeVanUnitProperties mMirrorProp;

        /// <summary>
        /// 用于存储唯一BUFF状态
        /// </summary>
        public bool hasStunBuff;
        /// <summary>
        /// Like hasStunBuff, each of these flags is a cached answer from the normal buff map, reset
        /// and recomputed together by UpdateUnitBattleStatus whenever a normal buff begins or ends.
        /// </summary>
        public bool hasNOMOVEBuff;
        public bool hasNOPOWERBuff;
        public bool hasNOCONTROLBuff;
        public bool hasSCOFFBuff;
        public bool hasSilenceBuff;
        /// <summary>
        /// OnHit reads this flag on the attacker to add the damage it deals to
        /// InvincibleAttackDamage.
        /// </summary>
        public bool hasInvincibleBuff;
        public bool hasFearBuff;

        /// <summary>
        /// 锁定HP,无法被击杀
        /// </summary>
        public bool IsLockHP;

        #region 宏
        public const int NORMAL_ATTACK_MP = 80;

        public const int NORMAL_HIT_MP = 40;

        public const int KILL_REWARD_MP = 300;

        public const int HIT_COEFFICIENT_1 = 20;

        public const float HIT_COEFFICIENT_2 = 0.045f;

        /// <summary>
        /// 物理防御 × 30 / （物理防御 × 0.045f + 80）
        /// </summary>
        public const int PHY_DEFENCE_CONST1 = 30;

        public const int PHY_DEFENCE_CONST2 = 80;

        /// <summary>
        /// 魔法防御 × 30 / （魔法防御 × 0.045f + 80）
        /// </summary>
        public const int MAG_DEFENCE_CONST1 = 30;

        public const int MAG_DEFENCE_CONST2 = 80;

        /// <summary>
        /// 万分比基数
        /// </summary>
        public const float PERPER = 10000;

        public const float CRIT_CONST1 = 11;
        public const float CRIT_CONST2 = 5;

        public const float CRIT_CONST3 = 10;
        public const float CRIT_CONST4 = 200;
        #endregion
        #endregion

        /// <summary>
        /// With at least one subscriber attached, OnHit hands lethal hits to the handlers instead
        /// of returning their damage.
        /// </summary>
        public event Action<GardeVanVirtualUnit, AttackSource> OnFatalDeadHit;

        #region 构造
        public GardeVanVirtualUnit(InstanceUnit unit, UnitInfo info, GardeVanUnitProperties prop)
        {
            // The cast gives null for anything that is not an GardeVanUnit, and the mUnit accesses
            // below would then throw. Callers must pass an GardeVanUnit.
            this.mUnit = unit as GardeVanUnit;
            this.mInfo = info;
            this.mProp = prop;

            // A non-positive HPMax falls back to the current HP, and this writes into the passed
            // prop itself: HP 500 with HPMax 0 gives HPMax 500 and max_hp 500.
            if (prop.HPMax <= 0)
            {
                prop.HPMax = prop.HP;
            }
            // The unit's HP and MP limits and current values come from the card before SetVirtual
            // links this object to the unit.
            mUnit.max_hp = prop.HPMax;
            mUnit.max_mp = prop.MPMax;
            mUnit.current_hp = prop.HP;
            mUnit.current_mp = prop.MP;

            //初始化虚拟单位属性
            this.mUnit.SetVirtual(this);

            // The live copy is taken after the HPMax fix-up, so it holds the corrected maximum;
            // later code reads base values such as LaunchSkillInterval from mProp and buffed
            // values from the mirror.
            mMirrorProp = mProp.Clone() as GardeVanUnitProperties;

            //初始化移动速度
            // The mirror starts at the base rate, so the card's own rate is applied as a change.
            mMirrorProp.MoveSpeedRate = (int)PERPER;
            ChangeMoveSpeedRate(mProp.MoveSpeedRate);
            // Passing the mirror's own values makes both deltas in the events SetRebirthTimes
            // sends zero, but the call still writes mProp and sets mInfo.RebirthTimeMS from the
            // rebirth count.
            SetRebirthTimes(mMirrorProp.rebirthTimes, mMirrorProp.rebirthTimeMS);
            // Computes the starting live skill interval from the card interval and the mirror's
            // LaunchSkillIntervalRate, and pushes it to the unit.
            UpdateLaunchSkillInterval();
        }
        #endregion

        #region API方法
        /// <summary>
        /// 请求开始释放技能
        /// </summary>
        /// <param name="skill">技能</param>
        /// <returns>成功与否</returns>
        public bool TryLaunchSkill(SkillTemplate skill)
        {
            // Thin pass-through; the decision and the launch happen in the unit.
            return mUnit.TryLaunchSkill(skill);
        }


        /// <summary>
        /// 给自己加Buff
        /// </summary>
        /// <param name="buff">Buff</param>
        /// <param name="owner">BUFF释放者</param>
        /// <returns>成功与否</returns>
        public bool TryAddBuff(InstanceUnit owner, InstanceUnit sender, ref BuffTemplate buff)
        {
            // The template is passed by ref, so the unit's call may reassign the caller's buff
            // variable.
            return mUnit.TryAddBuff(owner, sender, ref buff);
        }

        /// <summary>
        /// 召唤单位
        /// </summary>
        /// <param name="owner">召唤者</param>
        /// <param name="Summon">召唤规则</param>
        /// <param name="summoneUnit">被召唤单位</param>
        /// <returns>成功与否</returns>
        public bool TrySummonUnit(InstanceUnit owner, SummonUnit summon, ref UnitInfo summonUnit,ref string name)
        {
            // Both summonUnit and name are passed by ref, so the unit may replace them for the
            // caller.
            return mUnit.TrySummonUnit(owner, summon, ref summonUnit,ref name);
        }
        #endregion

        #region 处理函数
        /// <summary>
        /// Gives rage (MP) to the killer with a chance of DeadAwardMP out of 10000 set on the dying
        /// unit; kills by oneself and a non-positive chance give nothing.
        /// </summary>
        public void OnUnitDead(InstanceUnit killer)
        {
            if (killer.ID == mUnit.ID)//自己击杀自己不获得怒气奖励
            {
                return;
            }
            //死亡奖励怒气
            if (mMirrorProp.DeadAwardMP <= 0)
            {
                return;
            }

            // Next(0, 10000) yields 0 to 9999 and the reward is kept when the roll is at most
            // DeadAwardMP. DeadAwardMP 2500 wins on 2501 of 10000 rolls, and 9999 or more always
            // wins.
            int RandNum = XSGFormulaHelper.GetInstance().random.Next(0, 10000);
            if (RandNum > mMirrorProp.DeadAwardMP)
            {

                return;
            }

            // This is a direct cast, so a killer whose Properties is some other type throws here
            // rather than giving null.
            GardeVanUnitProperties props = (GardeVanUnitProperties)killer.info.Properties;
            if (props != null)
            {
                // The amount comes from the formula helper for the killer's virtual unit, and a
                // result of 0 sends no MP change and no events.
                int KillReward = XSGFormulaHelper.GetInstance().GetKillRewardMP(props.Virtual);
                if (KillReward == 0)
                {
                    return;
                }
                if (XSGLogger.LogEnable)
                {
                    XSGLogger.GetInstance().Log(mInfo.Name + " 死亡 " + props.Virtual.mInfo.Name + "奖励怒气" + KillReward);
                }
                // The killer's mp rises first, then a queued change event and a KillReward
                // validation event report the same amount.
                props.Virtual.mUnit.mp += KillReward;
                props.Virtual.mUnit.QueueXSGMPChangeEvent(KillReward);
                props.Virtual.mUnit.SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange.KillReward, KillReward);
            }

        }

        /// <summary>
        /// 处理物理伤害或者魔法伤害
        /// </summary>
        /// <param name="attacker">攻击方</param>
        /// <param name="source">伤害的来源</param>
        /// <returns>最后造成的伤害</returns>
        public int OnHit(GardeVanVirtualUnit attacker, AttackSource source)
        {
            // The Lua extra hook runs before the isDamage check, so an attack that deals no damage
            // still fires its script side effects.
            ExtraAttack(attacker, source);
            // Attack properties must be GardeVanAttackProperties; the as-cast gives null for any
            // other type, and the next line then throws.
            GardeVanAttackProperties attackProp = source.Attack.Properties as GardeVanAttackProperties;
            if (!attackProp.isDamage)
            {
                return 0;
            }

            XSGValidateHitHPEvent hitHP = new XSGValidateHitHPEvent();
            hitHP.attackUnitID = attacker.mUnit.ID;

            int finalDamage = 0;
            // With Lua enabled, skill hits and hits with neither a skill nor a buff source go
            // through ParseFromSkill, and buff hits through ParseFromBuff. With Lua disabled, the
            // skill-0 template handles every hit and the event is marked normal.
            if (XSGTestHelper.GetInstance().UseLuaFunction)
            {
                //计算最终的伤害
                if (source.FromSkill != null)
                {
                    finalDamage = ParseFromSkill(attacker, source, hitHP);
                }
                else if (source.FromBuff != null)
                {
                    finalDamage = ParseFromBuff(attacker, source, hitHP);
                }
                else
                {
                    finalDamage = ParseFromSkill(attacker, source, hitHP);
                }
            }
            else
            {
                finalDamage = UseBackUPTemplate(this, attacker, source);
                hitHP.IsNormal = true;
            }

            if (finalDamage > 0)
            {
                // dmgPoro is a whole percent, and ExtraAddDamage minus ExtraReduceDamage is per
                // ten thousand. Damage 200 with dmgPoro 15 becomes 230; attacker ExtraAddDamage
                // 1000 against own ExtraReduceDamage 500 then gives 230 × 1.05 = 241.5, truncated
                // to 241. Damage of 0 or less skips both steps.
                finalDamage += Convert.ToInt32(finalDamage * (mMirrorProp.dmgPoro / 100f));
                //添加最后伤害的额外增减
                finalDamage = (int)(finalDamage * (1 + ((attacker.mMirrorProp.ExtraAddDamage - mMirrorProp.ExtraReduceDamage)) / PERPER));
            }

            // Both validation events carry the full damage before the HP lock and fatal-hit checks
            // below, so they report damage even when OnHit then returns 0.
            hitHP.damage = finalDamage;
            mUnit.SendValidateHitHPEvent(hitHP);
            mUnit.SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Hit, -finalDamage);
            if (finalDamage > 0)
            {
                // An attacker holding an invincible buff accumulates the damage it deals here.
                if (attacker.hasInvincibleBuff)
                {
                    attacker.mMirrorProp.InvincibleAttackDamage += finalDamage;
                }

            }

            // With IsLockHP set, the hit has already been reported above, but 0 is returned as the
            // damage.
            if (IsLockHP)
            {
                return 0;
            }

            // With a fatal-hit handler attached, a lethal blow (one of CurrentHP or more) is not
            // applied here. Its damage is written into source.Attack.Attack, the handler decides
            // the outcome, and 0 is returned.
            if (OnFatalDeadHit != null)
            {
                // The comparison is inclusive: CurrentHP 100 and damage 100 take the fatal path,
                // while damage 99 is returned normally.
                if (finalDamage >= mUnit.CurrentHP)
                {
                    source.Attack.Attack = finalDamage;
                    OnFatalDeadHit(attacker, source);
                    return 0;
                }
            }

            return finalDamage;
        }

        /// <summary>
        /// 触发器开始时触发条件被动技能
        /// </summary>
        public void OnTriggerStart(InstanceUnit unit, InstanceUnit.TriggerState trigger, InstanceUnit target)
        {
            mUnit.ConditionPassiveSkillTrigger(trigger.Data.TemplateID, "", new object[0]);
        }

        /// <summary>
        /// Runs an optional Lua hook named functionName_skillID from the script loaded under the
        /// skill ID, passing attacker, this unit and source. It stops early when the skill ID is 0,
        /// the name is empty, or no script loads. Any exception is logged and swallowed, so a
        /// script error does not abort OnHit.
        /// </summary>
        private void ExtraAttack(GardeVanVirtualUnit attacker, AttackSource source)
        {
            try
            {
                int extraSkillID = (source.Attack.Properties as GardeVanAttackProperties).fromSkillID;
                if (extraSkillID == 0) return;
                string functionName = (source.Attack.Properties as GardeVanAttackProperties).buffFunctionName;
                if (String.IsNullOrEmpty(functionName))
                    return;

                // With buffFunctionName F and fromSkillID 1001, the called function is F_1001 in
                // the script loaded under the name 1001.
                string callfunction = functionName + "_" + extraSkillID.ToString();
                ILuaState state = LuaFactory.Instance.Load(extraSkillID.ToString());
                if (null == state)
                {
                    return;
                }
                // The return value is only used to decide whether a success line is logged; no
                // damage is read from it.
                var val = state.GetFunction(callfunction).Call(attacker, this, source);
                if (null != val)
                {
                    XSGLogger.GetInstance().Log(string.Format("lua脚本{0}调用其函数{1}成功.", extraSkillID, callfunction));
                }
            }
            catch (Exception e)
            {
                XSGLogger.GetInstance().Log(string.Format("lua脚本调用其函数出错{0}.", e));
                return;
            }
        }
        /// <summary>
        /// Gets damage from the skill script's OH_skillID function, called with this unit, the
        /// attacker and the source. It falls back to the skill-0 template when the skill ID is 0,
        /// when no script loads, or when the call throws. The event is marked as a skill hit on the
        /// Lua path and as normal on every fallback.
        /// </summary>
        private int ParseFromSkill(GardeVanVirtualUnit attacker, AttackSource source, XSGValidateHitHPEvent hitHP = null)
        {
            int fromSkillID = (source.Attack.Properties as GardeVanAttackProperties).fromSkillID;
            int finalDamage = 0;
            // Skill ID 0 marks a plain attack. Its type is forced to physical on the shared attack
            // properties before the template runs, and the change stays on source.Attack for later
            // readers.
            if (fromSkillID == 0)
            {
                GardeVanAttackProperties attackProp = source.Attack.Properties as GardeVanAttackProperties;
                attackProp.attackPropType = GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL;
                finalDamage = UseDefaultTemplate(this, attacker, source);
                hitHP.IsNormal = true;
                return finalDamage;
            }

            try
            {
                ILuaState state = LuaFactory.Instance.Load(fromSkillID.ToString());
                if (null == state)
                {
                    finalDamage = UseDefaultTemplate(this, attacker, source);
                    hitHP.IsNormal = true;
                    return finalDamage;
                }

                //解析从技能来的伤害
                var damage = state.GetFunction("OH_" + fromSkillID.ToString()).Call(this, attacker, source);
                // A null result leaves the damage at 0, but the event is still tagged with the
                // skill ID below.
                if (damage != null)
                {
                    // Unboxing to double only succeeds when the script returned a boxed double;
                    // any other type throws, goes to the catch and yields template damage instead.
                    double gogo = (double)damage;
                    finalDamage = (int)gogo;
                    if (XSGLogger.LogEnable)
                    {
                        XSGLogger.GetInstance().Log("技能 = " + (source.Attack.Properties as GardeVanAttackProperties).fromSkillID + "造成效果 = " + finalDamage);
                    }
                }
                hitHP.IsSkill = true;
                hitHP.attackSkillID = fromSkillID;
                return finalDamage;
            }
            catch (Exception e)
            {
                XSGLogger.GetInstance().Log(fromSkillID + " 技能OnHit出错: " + e.ToString());
            }

            // Only reached after an exception on the Lua path, because every other branch returns
            // earlier.
            finalDamage = UseDefaultTemplate(this, attacker, source);
            hitHP.IsNormal = true;
            return finalDamage;
        }

        /// <summary>
        /// 对来自于BUFF的伤害则从缓存Buff模板中找出已经生成的XSGBuff，调用相应的方法解析这次造成的伤害
        /// </summary>
        /// <param name="attacker"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        private int ParseFromBuff(GardeVanVirtualUnit attacker, AttackSource source, XSGValidateHitHPEvent hitHP = null)
        {
            int finalDamage = 0;
            bool isDebuff = false;
            // The normal map is searched before the halo map, by the source buff's TemplateID. If
            // neither map holds that key, the damage stays 0 and the event is still tagged as a
            // buff hit.
            if (mXSGBuffMap.ContainsKey(source.FromBuff.TemplateID))
            {
                XSGBuffBase buff = mXSGBuffMap.Get(source.FromBuff.TemplateID);
                if (buff != null)
                {
                    isDebuff = buff.mProp.IsDebuff;
                    finalDamage = buff.OnHit(this, attacker, source);
                }
            }
            else if (mXSGHaloBuffMap.ContainsKey(source.FromBuff.TemplateID))
            {
                XSGBuffBase buff = mXSGHaloBuffMap.Get(source.FromBuff.TemplateID);
                if (buff != null)
                {
                    isDebuff = buff.mProp.IsDebuff;
                    finalDamage = buff.OnHit(this, attacker, source);
                }
            }
            // Only debuff damage goes through the immunity and shield pass and then the HP lock; a
            // non-debuff's OnHit value is returned unchanged.
            if (isDebuff)
            {
                object[] neweffects = CalBuffEffect(attacker, source, finalDamage);
                if (neweffects != null)
                {
                    // Element 0 holds the adjusted damage; the UnitBattleStatus in element 1 is
                    // not used here.
                    finalDamage = (int)neweffects[0];
                }
                //血量锁定效果
                if (finalDamage > 0)
                {
                    // An HP-lock buff can turn a killing amount into 0 at this step while leaving
                    // the unit at 1 HP.
                    finalDamage = (int)CalHPLockEffect(finalDamage);
                }
            }
            hitHP.IsBuff = true;
            hitHP.attackBuffID = source.FromBuff.TemplateID;

            return finalDamage;
        }

        /// <summary>
        /// 当前面各种情况寻找不到伤害的表达模式，则采用默认模板计算最后的伤害值
        /// </summary>
        /// <param name="hitter"></param>
        /// <param name="attacker"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        private int UseDefaultTemplate(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            // Gives the same result as UseBackUPTemplate and is the fallback that ParseFromSkill
            // calls.
            int finalDamage = UseBackUPTemplate(hitter, attacker, source);
            return finalDamage;
        }

        /// <summary>
        /// 找寻技能0伤害公式
        /// </summary>
        /// <param name="hitter"></param>
        /// <param name="attacker"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        private int UseBackUPTemplate(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            int finalDamage = 0;
            XSGSkillTemplate template = XSGSkillTemplateManager.GetInstance().GetSkillTemplate(0);
            // Skill template 0 from the manager computes the damage, with this unit as the one
            // being hit.
            finalDamage = template.OnHit(this, attacker, source);
            return finalDamage;
        }
        /// <summary>
        /// 判断目标有不有免疫buff
        /// </summary>
        public bool IsImmunityInvincible
        {
            get
            {
                // Each of these immunity properties scans only the normal buff map. On a match it
                // sends an "immunity" fly-word tip, so merely reading the property has a visible
                // side effect.
                foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
                {
                    if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eINVINCIBLE)
                    {
                        mUnit.SendFlyWordTips("immunity", XSGFlyWordType.NORMAL);
                        return true;
                    }
                }
                return false;
            }
        }
        public bool IsImmunityDamage
        {
            get
            {
                foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
                {
                    if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.ImmuneDamage)
                    {
                        mUnit.SendFlyWordTips("immunity", XSGFlyWordType.NORMAL);
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsImmunityPhysicDamage
        {
            get
            {
                foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
                {
                    if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eIMP)
                    {
                        mUnit.SendFlyWordTips("immunity", XSGFlyWordType.NORMAL);
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsImmunityMagicDamage
        {
            get
            {
                foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
                {
                    if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eIMM)
                    {
                        mUnit.SendFlyWordTips("immunity", XSGFlyWordType.NORMAL);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 计算是否有BUFF效果的方法
        /// </summary>
        /// <param name="attacker"></param>
        /// <param name="source"></param>
        /// <param name="finalDamage"></param>
        /// <returns></returns>
        public object[] CalBuffEffect(GardeVanVirtualUnit attacker, AttackSource source, int finalDamage)
        {
            // Returns an array of the adjusted damage and a UnitBattleStatus. Damage from a
            // self-targeted skill or spell passes through unchanged with status eHitAble.
            // Otherwise an unhittable unit has its damage zeroed with status eNone, and then each
            // normal buff may zero the damage, absorb it with a shield or rescale it, in map
            // order.
            object[] outEffect = new object[2];
            UnitBattleStatus status = UnitBattleStatus.eHitAble;

            if (source.FromSkill != null && source.FromSkill.ExpectTarget == SkillTemplate.CastTarget.Self)
            {
                outEffect[0] = finalDamage;
                outEffect[1] = status;
                return outEffect;
            }
            if (source.FromSpell != null && source.FromSpell.ExpectTarget == SkillTemplate.CastTarget.Self)
            {
                outEffect[0] = finalDamage;
                outEffect[1] = status;
                return outEffect;
            }

            GardeVanUnit unit = this.mUnit;
            if (unit != null)
            {
                // Zeroing here does not skip the buff loop; the loop still runs, with 0 damage.
                if (!unit.isHitAble())
                {
                    finalDamage = 0;
                    status = UnitBattleStatus.eNone;
                }
            }



            GardeVanAttackProperties attackData = source.Attack.Properties as GardeVanAttackProperties;
            GardeVanAttackProperties.GardeVanAttackPropType type = attackData.attackPropType;

            // The loop does not stop at a match, so a status written for one buff can be replaced
            // by a later one, and shield and expand buffs receive whatever damage the earlier
            // buffs left.
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eINVINCIBLE)
                {
                    finalDamage = 0;
                    status = UnitBattleStatus.eImmunity;
                }
                // Unlike the invincible check, ImmuneDamage only acts on positive damage, so it
                // cannot overwrite a status already set by a zeroing buff.
                if (finalDamage > 0 && buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.ImmuneDamage)
                {
                    finalDamage = 0;
                    status = UnitBattleStatus.eImmunity;
                }
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eIMP)
                {
                    if (type == GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL)
                    {
                        finalDamage = 0;
                        status = UnitBattleStatus.eImmunity;
                    }
                }
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eIMM)
                {
                    if (type == GardeVanAttackProperties.GardeVanAttackPropType.MAGIC)
                    {
                        finalDamage = 0;
                        status = UnitBattleStatus.eImmunity;
                    }
                }
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eSHP)
                {
                    if (type == GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL)
                    {
                        XSGBuff_SHP buff = buff_item.Value as XSGBuff_SHP;
                        if (buff != null)
                        {
                            // The shield's return value replaces the damage; a result of 0 or less
                            // marks the hit as eABSORB.
                            finalDamage = buff.AbsorbDamage(finalDamage, attacker, this, source);
                            if (finalDamage <= 0)
                            {
                                status = UnitBattleStatus.eABSORB;
                            }
                        }
                    }
                }
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eSHM)
                {
                    if (type == GardeVanAttackProperties.GardeVanAttackPropType.MAGIC)
                    {
                        XSGBuff_SHM buff = buff_item.Value as XSGBuff_SHM;
                        if (buff != null)
                        {
                            finalDamage = buff.AbsorbDamage(finalDamage, attacker, this, source);
                            if (finalDamage <= 0)
                            {
                                status = UnitBattleStatus.eABSORB;
                            }
                        }
                    }
                }
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eEXPAND)
                {
                    XSGBuff_EXPAND buff = buff_item.Value as XSGBuff_EXPAND;
                    if (buff != null)
                    {
                        // Expand buffs rescale the damage for any attack type, physical or magic.
                        finalDamage = buff.CalDamage(finalDamage, attacker, this, source);
                    }
                }
            }

            //清除百分比护盾剩余伤害为0的护盾
            SettleBuffRemoveList();
            outEffect[0] = finalDamage;
            outEffect[1] = status;

            if (finalDamage > 0)
            {
                // While the unit is casting, a plain hit with no fly, hit-move or knock-down loses
                // its hit-reaction flag.
                if (source.OutIsDamage && mUnit.IsLaunchingSkill() && !source.OutHasFly && source.OutHitMove == null && !source.OutHasKnockDown)
                {
                    source.OutIsDamage = false;
                }
                // Fly, hit-move or knock-down keep the flag and, through the forced call, restart
                // the 3000 ms protection window.
                if (source.OutHasFly || source.OutHitMove != null || source.OutHasKnockDown)
                {
                    source.OutIsDamage = mDETC.ChangeStatus(true);
                }
                else if (source.OutIsDamage)
                {
                    // A plain hit keeps its flag only when the gate is open. If the unit is also
                    // in an Attack action, the same hit starts a new window, so the next plain hit
                    // within 3000 ms loses the flag.
                    source.OutIsDamage = mDETC.GetStatus();
                    if (source.OutIsDamage && mUnit.CurrentActionStatus == UnitActionStatus.Attack)
                    {
                        source.OutIsDamage = mDETC.ChangeStatus();
                    }
                }
            }
            else
            {
                // A hit that ends at 0 damage or less never counts as a damaging reaction.
                source.OutIsDamage = false;
            }
            return outEffect;
        }


        /// <summary>
        /// For every HP-lock buff in the normal map, damage that would reach or exceed current HP
        /// is cancelled and HP is set to 1, with a lockHP tip and events. With CurrentHP 50, damage
        /// 80 returns 0 and leaves HP 1, while damage 30 stays 30.
        /// </summary>
        public float CalHPLockEffect(int finalDamage)
        {
            if (finalDamage <= 0)
            {
                return finalDamage;
            }
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eHPLOCK)
                {
                    if (mUnit.CurrentHP <= finalDamage)
                    {
                        mUnit.current_hp = 1;
                        mUnit.QueueXSGTipsEvent("lockHP");
                        finalDamage = 0;
                        mUnit.SendValidateLockHPEvent(1);
                        mUnit.SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Lock, 1);
                    }
                }
            }
            return finalDamage;
        }



        /// <summary>
        /// 改变移动速度
        /// </summary>
        /// <param name="speedRate">万分比</param>
        public void ChangeMoveSpeedRate(int speedRate)
        {
            // An unchanged rate returns before logging, so repeated calls with the same value send
            // nothing to the unit.
            if (speedRate == mMirrorProp.MoveSpeedRate)
            {
                return;
            }

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(mInfo.Name + "移动速度改变为 = " + speedRate);
            }
            // The rate is per ten thousand around 10000. AddMoveSpeedPct adds, so it receives the
            // change from the previous rate: 10000 to 12000 adds 20%, and back to 10000 takes it off.
            float rat = (speedRate - mMirrorProp.MoveSpeedRate) / PERPER;
            mMirrorProp.MoveSpeedRate = speedRate;
            mUnit.AddMoveSpeedPct(rat * 100);
        }

        /// <summary>
        /// Logs the new interval and forwards it to the unit, without touching mMirrorProp.
        /// </summary>
        public void ChangeLaunchSkillInterval(int interval)
        {
            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(mInfo.Name + "技能释放间隔变为： " + interval);
            }
            mUnit.ChangeLaunchSkillInterval(interval);
        }

        public void UpdateLaunchSkillInterval()
        {
            // The rate is per ten thousand: a positive rate shortens the interval by division and
            // a negative one lengthens it by multiplication. A base of 1000 ms with rate 10000
            // gives 1000 × 10000 / 20000 = 500, rate −5000 gives 1000 × 15000 / 10000 = 1500, and
            // rate 0 keeps 1000.
            float rat = mMirrorProp.LaunchSkillIntervalRate;
            int interval = 0;
            if (rat >= 0)
            {
                interval = (int)(this.mProp.LaunchSkillInterval * PERPER / (PERPER + rat));
            }
            else
            {
                interval = (int)(this.mProp.LaunchSkillInterval * (PERPER - rat) / PERPER);
            }
            // The new interval goes to the mirror, then to SendSkillSpeed, the normal-skill action
            // rates and the unit's own interval, in that order.
            mMirrorProp.LaunchSkillInterval = interval;
            mUnit.SendSkillSpeed(interval);
            ChangeSkillStatus(interval);
            ChangeLaunchSkillInterval(interval);
        }
        //跟表现同步攻击速度增量
        private void ChangeSkillStatus(int newInterval)
        {
            // rat is the speed-up against the card interval: base 1000 and new 500 give 1000 / 500
            // − 1 = 1.0, and new 1500 gives about −0.33.
            float rat = (1.0f * mProp.LaunchSkillInterval / newInterval - 1.0f);
            foreach (InstanceUnit.SkillState state in mUnit.SkillStatus)
            {
                // Only normal skills get the faster action rate, and the direct cast requires
                // every skill state's properties to be GardeVanSkillProperties.
                if (((GardeVanSkillProperties)state.Data.Properties).SkillType == GardeVanSkillType.NormalSkill)
                {
                    state.SetFastActionRate(rat);
                }
            }
        }
        /// <summary>
        /// 设置最大复活次数和额外复活时间
        /// </summary>
        /// <param name="times">额外复活次数</param>
        /// <param name="waitTime">额外复活时间</param>
        public void SetRebirthTimes(int times, int waitTime)
        {
            // The events carry changes from the mirror's previous values, not the new totals:
            // going from 1 to 3 rebirths sends +2.
            int addWaitTime = waitTime - mMirrorProp.rebirthTimeMS;
            int addTimes = times - mMirrorProp.rebirthTimes;
            mMirrorProp.rebirthTimeMS = waitTime;
            mMirrorProp.rebirthTimes = times;
            mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.RebirthTimeMS, addWaitTime);
            mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.RebirthTimes, addTimes);

            // The card values are overwritten too, so mProp follows the rebirth settings along
            // with the mirror.
            mProp.rebirthTimeMS = waitTime;
            mProp.rebirthTimes = times;
            // IsRealDead treats RebirthTimeMS at or below 0 as no revive left. Zero rebirths, or a
            // positive count with a wait time of 0, both make a dead non-summon unit count as dead
            // for good.
            if (times > 0)
            {
                mInfo.RebirthTimeMS = mMirrorProp.rebirthTimeMS;
            }
            else
            {
                mInfo.RebirthTimeMS = 0;
            }
        }

        /// <summary>
        /// 是否真正死亡，要排除可复活和召唤物
        /// </summary>
        /// <returns></returns>
        public bool IsRealDead()
        {
            bool isRealDead = false;
            // A unit counts as really dead only when it is dead, is not a summon and has no
            // positive rebirth wait in mInfo.
            if (mUnit.IsDead && !mUnit.isSummon && mInfo.RebirthTimeMS <= 0)
            {
                isRealDead = true;
            }
            return isRealDead;
        }

        #endregion

        #region 更新
        public void Update()
        {
            // The hit-reaction protection window used by CalBuffEffect only counts down while this
            // is called.
            if (this.mDETC != null)
            {
                this.mDETC.Update();
            }
        }
        #endregion

        #region 场景监听
        /// <summary>
        /// Holds the adapters made by AddSceneListener; each one is detached and disposed before it
        /// leaves the list.
        /// </summary>
        private List<XSGListenerAdapter> listenAdapterList = new List<XSGListenerAdapter>();
        public void AddSceneListener(XSGListenerAdapter.ListenerType type, int id, int times)
        {
            // The effect count is set before the listener is attached through the unit's Parent
            // with this virtual unit, type and id.
            XSGListenerAdapter adapter = new XSGListenerAdapter();
            adapter.SetEffectTimes(times);
            adapter.AddListener(mUnit.Parent, this, type, id);
            listenAdapterList.Add(adapter);
        }

        public void RemoveSceneListener(int skillID)
        {
            // The index steps back after RemoveAt so the element that shifts into slot i is also
            // checked; every adapter with a matching SkillID is removed.
            for (int i = 0; i < listenAdapterList.Count; i++)
            {
                XSGListenerAdapter ada = listenAdapterList[i];
                if (ada.SkillID == skillID)
                {
                    ada.RemoveListener();
                    ada.Dispose();
                    listenAdapterList.RemoveAt(i);
                    i--;
                }
            }
        }

        public void ClearSceneListener()
        {
            // Uses the same step-back loop without a filter, so every adapter is detached and
            // disposed and the list ends empty.
            for (int i = 0; i < listenAdapterList.Count; i++)
            {
                XSGListenerAdapter ada = listenAdapterList[i];

                ada.RemoveListener();
                ada.Dispose();
                listenAdapterList.RemoveAt(i);
                i--;
            }
        }
        #endregion

        #region 计算公式
        private int maxArmorLimit = -1;
        public int MaxArmorLimit
        {
            get
            {
                // Loaded once per unit, with −1 meaning not yet loaded; a helper value below 0
                // would therefore be fetched again on every read.
                if (maxArmorLimit < 0)
                {
                    maxArmorLimit = XSGSkillTemplateHelper.GetMaxArmorLimit();
                }
                return maxArmorLimit;
            }
        }
        private int maxResistLimit = -1;
        public int MaxResistLimit
        {
            get
            {
                if (maxResistLimit < 0)
                {
                    maxResistLimit = XSGSkillTemplateHelper.GetMaxResistLimit();
                }
                return maxResistLimit;
            }
        }
        #region 攻击属性按技能公式计算

        /// <summary>
        /// Log templates filled by FormatLog, with the arguments in the order that the damage
        /// methods pass them.
        /// </summary>
        public const string PHY_DAMAGE = "物理伤害 = (power({0})×({1}-armor({2}))/{3})×{4}={5}";
        public const string ARMOR_EF = "抗性 = ({0}×{1}/({2}×{3}+{4}{5}{6}))+{7}-{8}={9}";

        public int GetPhyDamage(int power, GardeVanVirtualUnit attacker, GardeVanVirtualUnit hitter)
        {
            // Damage is power × (10000 − defence) / 10000 × hurtPoro / 10000, truncated. Power
            // 1000, defence 2000 and hurtPoro 12000 give 1000 × 0.8 = 800, then × 1.2 = 960.
            float defence = GetPhyArmorEffect(hitter,attacker);

            float hurtPoro = attacker.mMirrorProp.hurtPoro / PERPER;
            float afterDefence = power * (PERPER - defence) / PERPER;
            int virDamage = (int)(hurtPoro * afterDefence);

            if (XSGLogger.LogEnable)
            {
                FormatLog(PHY_DAMAGE, power, PERPER, defence, PERPER, hurtPoro, virDamage);
            }
            return virDamage;
        }

        private float GetPhyArmorEffect(GardeVanVirtualUnit b, GardeVanVirtualUnit attacker)
        {

            // Maps armor to a reduction per ten thousand with a piecewise curve. Each band
            // restarts the saturating shape x × 0.04 / (x × 0.04 + k) at its lower bound and adds
            // a base equal to the previous band's end. Armor 100 gives 10000 × 4 / 104 ≈ 385, and
            // armor 2800 gives about 1642.5 in the second band, where the third band starts at
            // 1642. Negative armor is clamped to 0 first.
            float defence = 0;
            int armor = b.mMirrorProp.PhysicsDefense;
            armor = Math.Max(0, armor);
            if (armor <= 140)
            {
                defence = PERPER * (armor * 0.04f) / (armor * 0.04f + 100);
            }
            else if (armor > 140 && armor <= 2800)
            {
                defence = PERPER * ((armor - 140) * 0.04f) / ((armor - 140) * 0.04f + 850) + 530;
            }
            else if (armor > 2800 && armor <= 3200)
            {
                defence = PERPER * ((armor - 2800) * 0.04f) / ((armor - 2800) * 0.04f + 195) + 1642;
            }
            else if (armor > 3200 && armor <= 4300)
            {
                defence = PERPER * ((armor - 3200) * 0.04f) / ((armor - 3200) * 0.04f + 950) + 2400;
            }
            else if (armor > 4300 && armor <= 4800)
            {
                defence = PERPER * ((armor - 4300) * 0.04f) / ((armor - 4300) * 0.04f + 180) + 2842;
            }
            else if (armor > 4800 && armor <= 6200)
            {
                defence = PERPER * ((armor - 4800) * 0.04f) / ((armor - 4800) * 0.04f + 1150) + 3842;
            }
            else if (armor > 6200 && armor <= 6600)
            {
                defence = PERPER * ((armor - 6200) * 0.04f) / ((armor - 6200) * 0.04f + 180) + 4306;
            }
            else
            {
                defence = PERPER * ((armor - 6600) * 0.04f) / ((armor - 6600) * 0.04f + 1150) + 5122;
            }
            // defPoro and the attacker's ReducePhysicsDefense act after the curve, and only the
            // upper bound is clamped, so a negative defence makes GetPhyDamage return more than
            // power × hurtPoro.
            defence = defence + b.mMirrorProp.defPoro - attacker.mMirrorProp.ReducePhysicsDefense;
            defence = Math.Min(defence, MaxArmorLimit);
            return defence;
        }

        public const string MAGIC_DAMAGE = "魔法伤害 = (magic({0})×({1}-resist({2}))/{3})×{4}={5}";

        public int GetMagicDamage(int magic, GardeVanVirtualUnit attacker, GardeVanVirtualUnit hitter)
        {
            // Same shape as physical damage, but with the resist curve and the attacker's
            // magicHurtPoro: magic 1000, resist 5000 and magicHurtPoro 10000 give 500.
            float defence = GetMagicResistEffect(hitter,attacker);

            float magicHurtPoro = attacker.mMirrorProp.magicHurtPoro / PERPER;
            float afterDefence = magic * (PERPER - defence) / PERPER;
            int virDamage = (int)(magicHurtPoro * afterDefence);

            if (XSGLogger.LogEnable)
            {
                FormatLog(MAGIC_DAMAGE, magic, PERPER, defence, PERPER, magicHurtPoro, virDamage);
            }
            return virDamage;
        }
        private float GetMagicResistEffect(GardeVanVirtualUnit b, GardeVanVirtualUnit attacker)
        {

            // Uses the same bands as physical armor, applied to MagicDefence, then adds
            // magicDefPoro, subtracts the attacker's ReduceMagicDefense and caps at
            // MaxResistLimit.
            float defence = 0;
            int armor = b.mMirrorProp.MagicDefence;
            armor = Math.Max(0, armor);
            if (armor <= 140)
            {
                defence = PERPER * (armor * 0.04f) / (armor * 0.04f + 100);
            }
            else if (armor > 140 && armor <= 2800)
            {
                defence = PERPER * ((armor - 140) * 0.04f) / ((armor - 140) * 0.04f + 850) + 530;
            }
            else if (armor > 2800 && armor <= 3200)
            {
                defence = PERPER * ((armor - 2800) * 0.04f) / ((armor - 2800) * 0.04f + 195) + 1642;
            }
            else if (armor > 3200 && armor <= 4300)
            {
                defence = PERPER * ((armor - 3200) * 0.04f) / ((armor - 3200) * 0.04f + 950) + 2400;
            }
            else if (armor > 4300 && armor <= 4800)
            {
                defence = PERPER * ((armor - 4300) * 0.04f) / ((armor - 4300) * 0.04f + 180) + 2842;
            }
            else if (armor > 4800 && armor <= 6200)
            {
                defence = PERPER * ((armor - 4800) * 0.04f) / ((armor - 4800) * 0.04f + 1150) + 3842;
            }
            else if (armor > 6200 && armor <= 6600)
            {
                defence = PERPER * ((armor - 6200) * 0.04f) / ((armor - 6200) * 0.04f + 180) + 4306;
            }
            else
            {
                defence = PERPER * ((armor - 6600) * 0.04f) / ((armor - 6600) * 0.04f + 1150) + 5122;
            }
            defence = defence + b.mMirrorProp.magicDefPoro - attacker.mMirrorProp.ReduceMagicDefense;
            defence = Math.Min(defence, MaxResistLimit);
            return defence;
        }
        public int GetRecValue(int effectValue, GardeVanVirtualUnit attacker,GardeVanVirtualUnit hitter)
        {
            // Healing is effect × (1 + CureAllAddRate / 10000) × curePoro / 10000 × healPoro /
            // 10000, truncated, with attacker as the healer and hitter as the one healed. Effect
            // 1000, CureAllAddRate 2000, curePoro 10000 and healPoro 5000 give 1000 × 1.2 × 1 ×
            // 0.5 = 600.
            float cureAddPoro = (attacker.mMirrorProp.CureAllAddRate + PERPER) / PERPER;
            float curePoro = attacker.mMirrorProp.curePoro / PERPER;
            float healPoro = hitter.mMirrorProp.healPoro / PERPER;
            int virValue = (int)(effectValue * cureAddPoro * curePoro * healPoro);
            return virValue;
        }
        #endregion
        #endregion

        #region 从buff角度来处理
        /// <summary>
        /// Wraps an engine buff in an XSG buff keyed by buff.ID. Halo buffs go to the halo map, and
        /// only non-debuff halos run their begin logic on this unit. Normal buffs run OnBuffBegin
        /// on this unit and then refresh the status flags.
        /// </summary>
        public void OnBuffBegin(InstanceUnit.BuffState buff, GardeVanVirtualUnit sender)
        {
            GardeVanBuffProperties prop = buff.Data.Properties as GardeVanBuffProperties;
            int overylayLevel = 0;
            // An overlay buff scales EffectValue by OverlayLevel + 1: level 2 gives a factor of 3,
            // so EffectValue 50 becomes 150. A non-overlay buff uses a factor of 1 and is not
            // scaled.
            if (buff.Data.IsOverlay)
            {
                overylayLevel = buff.OverlayLevel + 1;
            }
            else
            {
                overylayLevel = 1;
            }

            XSGBuffBase xsgBuff = null;
            if (prop.IsHaloBuff)//光环需要比较，因为光环需要频繁删除没有必要重建
            {
                if (!mXSGHaloBuffMap.ContainsKey(buff.ID))
                {
                    xsgBuff = XSGBuffFactory.GetInstance().CreateXSGBuff(buff.ID, prop, buff);
                    if (xsgBuff != null)
                    {
                        if (overylayLevel > 1)
                        {
                            xsgBuff.mProp.EffectValue = xsgBuff.mProp.EffectValue * overylayLevel;
                        }

                        // A debuff halo does not act on its owner; OnHaloBuffBegin copies it onto
                        // units of another force instead.
                        if (!prop.IsDebuff)
                        {
                            xsgBuff.OnBuffBegin(this, sender);
                        }
                        mXSGHaloBuffMap.Add(buff.ID, xsgBuff);
                    }
                }
                else
                {
                    // An ID that is already wrapped is ended and then begun again. After OnBuffEnd
                    // removes the entry, the recursive call takes the create branch, so the
                    // wrapper is rebuilt with the current overlay level.
                    OnBuffEnd(buff);
                    OnBuffBegin(buff, sender);
                }
            }
            else
            {
                if (!mXSGBuffMap.ContainsKey(buff.ID))
                {
                    xsgBuff = XSGBuffFactory.GetInstance().CreateXSGBuff(buff.ID, prop, buff);
                    if (xsgBuff != null)
                    {
                        if (overylayLevel > 1)
                        {
                            xsgBuff.mProp.EffectValue = xsgBuff.mProp.EffectValue * overylayLevel;
                        }
                        // Begin runs before the wrapper enters the map, so the map holds only
                        // buffs whose begin logic has already executed.
                        xsgBuff.OnBuffBegin(this, sender);
                        mXSGBuffMap.Add(buff.ID, xsgBuff);
                    }
                }
                else
                {
                    OnBuffEnd(buff);
                    OnBuffBegin(buff, sender);
                }
                // Runs after both the create and the rebuild path; halo buffs skip it because the
                // flags scan only mXSGBuffMap.
                UpdateUnitBattleStatus();
            }
        }

        public void OnBuffUpdate(InstanceUnit.BuffState buff, int time)
        {

        }

        public void OnBuffEnd(InstanceUnit.BuffState buff)
        {

            // The wrapper is taken out of its map before its end logic runs. For a halo, the
            // copies it spread onto other units are stripped afterwards by the private
            // OnHaloBuffEnd.
            GardeVanBuffProperties prop = buff.Data.Properties as GardeVanBuffProperties;
            XSGBuffBase xsgBuff = null;
            if (prop.IsHaloBuff)
            {
                xsgBuff = mXSGHaloBuffMap.RemoveByKey(buff.ID);
                if (xsgBuff != null)
                {
                    if (!prop.IsDebuff)
                    {
                        xsgBuff.OnBuffEnd(this);
                    }
                    OnHaloBuffEnd(xsgBuff);
                }
            }
            else
            {
                // When no wrapper is found nothing ends, but the status flags are still
                // recomputed.
                xsgBuff = mXSGBuffMap.RemoveByKey(buff.ID);
                if (xsgBuff != null)
                {
                    xsgBuff.OnBuffEnd(this);
                }
              
                UpdateUnitBattleStatus();
            }
        }
        #region BUFF删除管理

        /// <summary>
        /// Buff IDs queued by AddToBuffRemoveList, without duplicates; SettleBuffRemoveList passes
        /// them to the unit's removeBuff and empties the list.
        /// </summary>
        private List<int> mBuffRemoveList = new List<int>();

        /// <summary>
        /// Normal buffs keyed by engine buff ID. Every immunity check, shield pass, status flag and
        /// debuff acceptance test scans this map.
        /// </summary>
        private readonly HashMap<int, XSGBuffBase> mXSGBuffMap = new HashMap<int, XSGBuffBase>();

        /// <summary>
        /// Halo buffs are kept apart from mXSGBuffMap, so the immunity and status scans do not see
        /// them; they only feed ParseFromBuff and halo spreading.
        /// </summary>
        private readonly HashMap<int, XSGBuffBase> mXSGHaloBuffMap = new HashMap<int, XSGBuffBase>();

        public bool IsContainBuff(int buffID)
        {
            return mXSGBuffMap.ContainsKey(buffID);
        }

        public void AddToBuffRemoveList(int buffID)
        {
            if (!mBuffRemoveList.Contains(buffID))
            {
                mBuffRemoveList.Add(buffID);
            }
        }

        public void SettleBuffRemoveList()
        {
            int size = mBuffRemoveList.Count;
            for (int i = 0; i < size; i++)
            {
                mUnit.removeBuff(mBuffRemoveList[i]);
            }
            mBuffRemoveList.Clear();
        }

        public void RemoveTargetBuff(int buffID)
        {
            // Only IDs held in the normal map are queued and removed; a halo ID is ignored here.
            if (IsContainBuff(buffID))
            {
                AddToBuffRemoveList(buffID);
                SettleBuffRemoveList();
            }
        }

        /// <summary>
        /// Removes the buff from the unit, whose end callback ends the wrapper and drops it from the
        /// map.
        /// </summary>
        public void RemoveBuff(int buffID)
        {
            bool isContain = false;
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Key == buffID)
                {
                    isContain = true;
                }
            }
            if (isContain)
            {
                mUnit.removeBuff(buffID);
                mXSGBuffMap.RemoveByKey(buffID);
            }
        }
        #endregion
        #endregion

        #region 处理添加buff
        /// <summary>
        /// 是否可以增加buff
        /// </summary>
        /// <param name="buff"></param>
        /// <returns></returns>
        public bool CanAddBuff(BuffTemplate buff)
        {
            // Halo buffs and non-debuffs are always accepted. A debuff is refused with an
            // "immunity" tip when the unit holds an invincible buff, when the debuff is a control
            // type and an active eIMC buff exists, or when an eIMP or eIMM buff matches its
            // physical or magic BuffPropType.
            GardeVanBuffProperties prop = buff.Properties as GardeVanBuffProperties;
            bool result = true;
            if (prop.IsHaloBuff)
            {
                return true;
            }
            if (!prop.IsDebuff)
            {
                return true;
            }
            bool isControl = false;
            // These types count as control here. The set differs from HasStunStatus: it adds
            // NOCONTROL, NOMAGIC, SCOFF, EmptyControl and Fear, and leaves out EXILE.
            if (prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.eFROZEN
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.eSLEEP
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.eVERTIGO
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.eLOCK
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.eNOCONTROL
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.eNOMAGIC
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.eSCOFF
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.EmptyControl
                || prop.BuffType == GardeVanBuffProperties.GardeVanBuffType.Fear
                )
            {
                isControl = true;
            }
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eINVINCIBLE)
                {
                    if (XSGLogger.LogEnable)
                    {
                        XSGLogger.GetInstance().Log(mInfo.Name + "免疫buff:" + buff.Name);
                    }
                    mUnit.QueueXSGTipsEvent("immunity");
                    return false;
                }
                if (isControl && buff_item.Value.IsActive && buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eIMC)
                {
                    if (XSGLogger.LogEnable)
                    {
                        XSGLogger.GetInstance().Log(mInfo.Name + "免疫buff:" + buff.Name);
                    }
                    mUnit.QueueXSGTipsEvent("immunity");
                    // An eIMC buff with EffectTimes above 0 uses up one charge per blocked control
                    // debuff and is deactivated and removed when the count reaches 0, so 2 blocks
                    // two debuffs. With 0 or less it blocks without limit. The method returns
                    // right after, so the loop does not go on over the changed map.
                    if (buff_item.Value.mProp.EffectTimes > 0)
                    {
                        buff_item.Value.mProp.EffectTimes--;
                        if (buff_item.Value.mProp.EffectTimes <= 0)
                        {
                            buff_item.Value.IsActive = false;
                            RemoveBuff(buff_item.Value.mTemplateID);
                        }
                    }
                    return false;
                }
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eIMP)
                {
                    if (prop.BuffPropType == GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL)
                    {
                        if (XSGLogger.LogEnable)
                        {
                            XSGLogger.GetInstance().Log(mInfo.Name + "免疫buff:" + buff.Name);
                        }
                        mUnit.QueueXSGTipsEvent("immunity");
                        return false;
                    }
                }
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eIMM)
                {
                    if (prop.BuffPropType == GardeVanAttackProperties.GardeVanAttackPropType.MAGIC)
                    {
                        if (XSGLogger.LogEnable)
                        {
                            XSGLogger.GetInstance().Log(mInfo.Name + "免疫buff:" + buff.Name);
                        }
                        mUnit.QueueXSGTipsEvent("immunity");
                        return false;
                    }
                }
            }
            return result;
        }

        #region 处理眩晕
        public void UpdateUnitBattleStatus()
        {
            // Every flag is cleared first and recomputed from the map, and the SCOFF check also
            // refreshes the cached mScoffBuff.
            hasStunBuff = false;
            hasNOMOVEBuff = false;
            hasNOPOWERBuff = false;
            hasNOCONTROLBuff = false;
            hasSCOFFBuff = false;
            hasSilenceBuff = false;
            hasInvincibleBuff = false;
            hasFearBuff = false;

            if (this.HasStunStatus())
            {
                hasStunBuff = true;
            }
            if (this.HasNOPOWERBuff())
            {
                hasNOPOWERBuff = true;
            }
            if (this.HasNOMOVEBuff())
            {
                hasNOMOVEBuff = true;
            }
            if (this.HasNOCONTROLBuff())
            {
                hasNOCONTROLBuff = true;
            }
            if (this.HasSCOFFBuff())
            {
                hasSCOFFBuff = true;
            }
            if (this.HasSilenceBuff())
            {
                hasSilenceBuff = true;
            }
            if (this.HasInvincibleBuff())
            {
                hasInvincibleBuff = true;
            }
            if (this.HasFearBuff())
            {
                hasFearBuff = true;
            }
        }

        public bool HasStunStatus()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                // Frozen, sleep, vertigo, lock and exile all count as stun.
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eFROZEN
                    || buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eSLEEP
                    || buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eVERTIGO
                    || buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eLOCK
                    || buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eEXILE
                    )
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasFrozenBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eFROZEN)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasNOPOWERBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eNOPOWER)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasNOMOVEBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eNOMOVE)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasNOCONTROLBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eNOCONTROL)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasSCOFFBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eSCOFF)
                {
                    // Side effect: caches the first eSCOFF buff found for GetScoffBuff, or clears
                    // the cache when there is none.
                    mScoffBuff = buff_item.Value as XSGBuff_SCOFF;
                    return true;
                }
            }
            mScoffBuff = null;
            return false;
        }

        public bool HasSilenceBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eNOMAGIC)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasInvincibleBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eINVINCIBLE)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasFearBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.Fear)
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveFearBuff()
        {
            // Keys are collected first and removed afterwards, so RemoveBuff does not change the
            // map during the scan.
            List<int> removes = new List<int>();
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.Fear)
                {
                    removes.Add(buff_item.Key);
                }
            }
            foreach (int re in removes)
            {
                RemoveBuff(re);
            }
        }

        private XSGBuff_SCOFF mScoffBuff = null;
        public XSGBuff_SCOFF GetScoffBuff()
        {
            return mScoffBuff;
        }
        public XSGBuff_MARK GetMarkBuff(int markID)
        {
            // Mark buffs carry their mark ID in EffectValue; the first eMARK buff whose value
            // equals markID is returned, otherwise null.
            XSGBuff_MARK buff = null;
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eMARK)
                {
                    buff = buff_item.Value as XSGBuff_MARK;
                    if (buff.mProp.EffectValue == markID)
                    {
                        return buff;
                    }
                    else
                    {
                        buff = null;
                    }
                }
            }
            return buff;
        }

        public bool HasVertigoBuff()
        {
            foreach (KeyValuePair<int, XSGBuffBase> buff_item in mXSGBuffMap)
            {
                if (buff_item.Value.mProp.BuffType == GardeVanBuffProperties.GardeVanBuffType.eVERTIGO)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion

        #region 光环BUFF处理
        /// <summary>
        /// 获得光环BUFF
        /// </summary>
        /// <param name="unit"></param>
        public void OnHaloBuffBegin(GardeVanCommon.Zone.GardeVanUnit unit)
        {
            // isCampValid is true for a unit of a different force. Debuff halos are copied only to
            // such units, and other halos only to same-force units, skipping any unit that already
            // carries that buff ID.
            bool isCampValid = unit.Force != mUnit.Force;
            //光环BUFF是加在对手身上（友方）或者加在自己身上，判断攻击方和目标方的阵营关系
            //光环需要按照给对方是debuff类型来转换

            BuffTemplate template = null;

            foreach (KeyValuePair<int, XSGBuffBase> kv in mXSGHaloBuffMap)
            {
                if (kv.Value.mProp.IsDebuff)
                {
                    if (isCampValid && unit.GetBuffByID(kv.Key) == null)
                    {
                        // The copy's properties have IsHaloBuff cleared, so on the receiver
                        // CanAddBuff and OnBuffBegin handle it as a normal buff.
                        template = HaloBuffCreateNoramlBuff(kv.Key, kv.Value);
                        //光环BUFF不是主动产生的
                        unit.addBuff(template, mUnit, false);
                    }
                }
                else
                {
                    if (!isCampValid && unit.GetBuffByID(kv.Key) == null)
                    {
                        template = HaloBuffCreateNoramlBuff(kv.Key, kv.Value);
                        //光环BUFF不是主动产生的
                        unit.addBuff(template, mUnit, false);
                    }
                }
            }
        }

        private BuffTemplate HaloBuffCreateNoramlBuff(int id, XSGBuffBase buffBase)
        {
            // Properties come from the halo wrapper's mProp, so an EffectValue already scaled by
            // overlay level carries over; IsHaloBuff is cleared on the Clone result and not on the
            // wrapper.
            BuffTemplate template = mUnit.CreateBuffByID(id);
            GardeVanBuffProperties prop = buffBase.mProp.Clone() as GardeVanBuffProperties;
            prop.IsHaloBuff = false;
            template.Properties = prop;
            return template;
        }

        public void FreshHaloBuff()
        {
            // Offers every halo to all allied and enemy units from the hate system.
            // OnHaloBuffBegin filters them by force and skips units that already have the buff, so
            // repeated refreshes do not add second copies.
            foreach (GardeVanCommon.Zone.GardeVanUnit unit in mUnit.mHateSystem.GetAllianceUnitList())
            {
                OnHaloBuffBegin(unit);
            }
            foreach (GardeVanCommon.Zone.GardeVanUnit unit in mUnit.mHateSystem.GetEnemyUnitList())
            {
                OnHaloBuffBegin(unit);
            }
        }

        public void RemoveHaloBuff(int buffID)
        {
            // Only a halo ID held in the halo map is passed to the unit's removeBuff.
            if (mXSGHaloBuffMap.ContainsKey(buffID))
            {
                mUnit.removeBuff(buffID);
            }
        }

        public void OnHaloBuffEnd(GardeVanCommon.Zone.GardeVanUnit unit)
        {
            // Strips every halo ID of this unit from the given unit, through RemoveTargetBuff,
            // which ignores IDs that unit does not hold in its normal map.
            foreach (KeyValuePair<int, XSGBuffBase> kv in mXSGHaloBuffMap)
            {
                unit.GetVirtual().RemoveTargetBuff(kv.Key);
            }
        }
        private void OnHaloBuffEnd(XSGBuffBase buff)
        {
            List<GardeVanCommon.Zone.GardeVanUnit> targetUnits = null;

            // Beneficial halos were spread to allies and debuff halos to enemies, so the same
            // split chooses where to strip copies; null or inactive units are skipped.
            if (!buff.mProp.IsDebuff)
            {
                targetUnits = mUnit.GetAllianceList();
            }
            else
            {
                targetUnits = mUnit.GetEnemyList();
            }
            if (targetUnits != null)
            {
                foreach (GardeVanCommon.Zone.GardeVanUnit unit in targetUnits)
                {
                    if (unit != null && unit.IsActive)
                    {
                        unit.GetVirtual().RemoveTargetBuff(buff.mTemplateID);
                    }
                }
            }
        }
        #endregion

        #region  PVE净化验证

        public void PurgeAllDebuff()
        {
            // Only dispellable, non-halo debuffs are purged; they are queued during the scan and
            // removed together after it.
            foreach (KeyValuePair<int, XSGBuffBase> kv in mXSGBuffMap)
            {
                if (kv.Value.mProp.IsDebuff && kv.Value.mProp.IsDispelable && !kv.Value.mProp.IsHaloBuff)
                {
                    AddToBuffRemoveList(kv.Key);
                }
            }
            SettleBuffRemoveList();
        }

        #endregion

        public void SetMustCritNextAction()
        {
            mMirrorProp.mustCritNextAction = true;
            mMirrorProp.needRemoveMustCritNextAction = 1;
        }

        #region   日志调用函数
        public void FormatLog(string txt, params object[] args)
        {
            // Formats the template with the arguments in order and logs the result; callers check
            // XSGLogger.LogEnable first.
            XSGLogger.GetInstance().Log(String.Format(txt, args));
        }
        #endregion

        /// <summary>
        /// Hit-reaction gate: ChangeStatus closes it for PROTECTED_TIME milliseconds, and Update
        /// counts the elapsed time down and reopens it once the time has run out.
        /// </summary>
        internal sealed class DamageEffectTimeCount
        {
            const int PROTECTED_TIME = 3000;
            bool mDoDamage = true;
            long mStartTime = 0;
            int time = 0;
            long tempTime = 0;
            public void Update()
            {
                // Elapsed time is measured between Update calls from CurrentTimeMS. With a 3000 ms
                // window and calls 1000 ms apart, time reaches 0 on the third call and the gate
                // reopens on the fourth.
                if (time > 0)
                {
                    tempTime = CommonLang.CUtils.CurrentTimeMS;
                    int newT = (int)(tempTime - mStartTime);
                    time -= newT;
                    mStartTime = tempTime;
                }
                else
                {
                    mDoDamage = true;
                }
            }

            public bool GetStatus()
            {
                return mDoDamage;
            }

            /// <summary>
            /// A forced call always restarts the window and returns true; an unforced call starts a
            /// window and returns true only while the gate is open.
            /// </summary>
            public bool ChangeStatus(bool isForceChange = false)
            {
                if (isForceChange || mDoDamage)
                {
                    StartCount();
                    return true;
                }
                return false;
            }

            private void StartCount()
            {
                mDoDamage = false;
                mStartTime = CUtils.CurrentTimeMS;
                time = PROTECTED_TIME;
            }
        }
        internal DamageEffectTimeCount mDETC = new DamageEffectTimeCount();

        /// <summary>
        /// CalBuffEffect sets eHitAble, eNone, eImmunity and eABSORB as the status in its result
        /// array.
        /// </summary>
        public enum UnitBattleStatus
        {
            eHitAble,
            eMiss,
            eImmunity,
            eNone,
            eDodge,
            eLOCKHP,
            eABSORB,
            eTrans,
        }

    }
}
