/*
 * Combat roll helper for GardeVan virtual units, reached through a lazily created singleton that
 * owns one Random. It decides miss or dodge, critical hits and their damage, MP gains, reflected
 * physical damage, and whether a debuff lands. A debuff lands either by level gap, using a shared
 * static table, or by a flat rate. Rates are in ten-thousandths and are compared against a 0–9999
 * roll.
 */
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Replay;
using CommonAI.Zone.ZoneEditor;
namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 攻击伤害计算辅助类(同样，可以不实用FORMULE伤害公式
    /// </summary>
    public class XSGFormulaHelper
    {
        /// <summary>
        /// Every roll, the units' death reward among them, uses this instance generator, so rolls
        /// in the same clock tick differ.
        /// </summary>
        internal Random random;

        public static   EditorTemplates DataRoot { get; private set; }        

        public static void Init(EditorTemplates templates)
        {
            DataRoot = templates;
        }



        private static XSGFormulaHelper mInstatnce = null;

        /// <summary>
        /// Static and shared by all callers. Keys are the level gap between target and skill, from
        /// 1 to 12. While the table is empty, IsMissDebuff never misses.
        /// </summary>
        private static Dictionary<int, int> buffHitRate = new Dictionary<int, int>();

        /// <summary>
        /// 最高暴击几率限制配置
        /// </summary>
        private int maxCritRateLimit = -1;

        /// <summary>
        /// GetInstance relies on this constructor storing itself; the value of the new expression
        /// is discarded.
        /// </summary>
        private XSGFormulaHelper() 
        {
            random = new Random();
            mInstatnce = this;
        }

        public static XSGFormulaHelper GetInstance()
        {
            if (mInstatnce == null)
            {
                new XSGFormulaHelper();
            }

            return mInstatnce;
        }


        #region Miss设置

        /// <summary>
        /// miss 或 闪避
        /// </summary>
        /// <param name="attacker"></param>
        /// <param name="hitter"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public GardeVanVirtualUnit.UnitBattleStatus IsMissHit(GardeVanVirtualUnit attacker,
            GardeVanVirtualUnit hitter, AttackSource source)
        {
            // Attacks within the same force neither miss nor get dodged unless the attacker has
            // the NOCONTROL buff; then they roll normally.
            if (attacker.mUnit.Force == hitter.mUnit.Force)
            {
                if (!attacker.HasNOCONTROLBuff())
                    return GardeVanVirtualUnit.UnitBattleStatus.eNone;
            }

            int attackerHitRate = 0;
            attackerHitRate = attacker.mMirrorProp.HitRate;

            // Hit rate is floored at the configured minimum: 7000 against a minimum of 8000
            // becomes 8000.
            attackerHitRate = Math.Max(attackerHitRate , XSGSkillTemplateHelper.GetMinHitRateLimit());

            int randNum = random.Next(0, 10000);

            // One roll serves both checks. With hit 8000 and dodge 500, rolls 8001–9999 miss and
            // rolls 0–500 are dodged.
            if (randNum > attackerHitRate)
                return GardeVanVirtualUnit.UnitBattleStatus.eMiss;

            else if (randNum <= hitter.mMirrorProp.DodgeRate)
                return GardeVanVirtualUnit.UnitBattleStatus.eDodge;

            return GardeVanVirtualUnit.UnitBattleStatus.eNone;
        }
        #endregion

        public int MaxCritRateLimit
        {
            get 
            {
                // A negative value means the cap has not been loaded yet. The configured cap is
                // read once and then cached.
                if(maxCritRateLimit < 0)
                {
                    //读取配置
                    maxCritRateLimit = XSGSkillTemplateHelper.GetMaxCritRateLimit();
                }
                return maxCritRateLimit; 
            }
        }

        //random = 0-10000
        //触发几率 = 攻击方暴击几率 - 受击方暴击防御几率
        #region 暴击  芒刺
        public bool IsCritical(GardeVanVirtualUnit attacker, GardeVanVirtualUnit hitter, AttackSource source)
        {
            bool bIsCritical = false;

           // The crit stat maps to a chance through five diminishing-returns curves, each offset
           // to continue the previous one. A stat of 50 gives 30000/73 ≈ 411. A stat of 500 gives
           // 168000/346.8 + 641 ≈ 1125. Convert.ToInt32 rounds.
           int  A = 0;
           if(attacker.mMirrorProp.CriticalStrike <=80)
               A=Convert.ToInt32( ( (10000 * (attacker.mMirrorProp.CriticalStrike*0.06) ) / ( ( attacker.mMirrorProp.CriticalStrike*0.06)  + 70 )));
           else if( (attacker.mMirrorProp.CriticalStrike>80) && (attacker.mMirrorProp.CriticalStrike<=1300))
               A=Convert.ToInt32( (10000 * ((attacker.mMirrorProp.CriticalStrike-80)*0.04) ) / ( ((attacker.mMirrorProp.CriticalStrike-80)*0.04) + 330 ) + 641);
           else if((attacker.mMirrorProp.CriticalStrike>1300) && (attacker.mMirrorProp.CriticalStrike<=2200))
               A=Convert.ToInt32( (10000 * ((attacker.mMirrorProp.CriticalStrike-1300)*0.06)) / (((attacker.mMirrorProp.CriticalStrike-1300)*0.06) + 280) + 1929);
           else if((attacker.mMirrorProp.CriticalStrike>2200) && (attacker.mMirrorProp.CriticalStrike<=2400))
               A=Convert.ToInt32( (10000 * ((attacker.mMirrorProp.CriticalStrike-2200)*0.06)) / (((attacker.mMirrorProp.CriticalStrike-2200)*0.06) + 70) + 3545 );
           else
               A=Convert.ToInt32( (10000 * ((attacker.mMirrorProp.CriticalStrike-2400)*0.04)) / (((attacker.mMirrorProp.CriticalStrike-2400)*0.04) + 350) + 5008);
               
           int AA = attacker.mMirrorProp.CriticalStrikeRate;
           int B = 0;
           // Same shape, but the larger denominators make defence grow more slowly: 50 gives
           // 30000/183 ≈ 164.
           if(hitter.mMirrorProp.CriticalStrikeDefense<=80)
               B=Convert.ToInt32( (10000 * (hitter.mMirrorProp.CriticalStrikeDefense*0.06)) / ((hitter.mMirrorProp.CriticalStrikeDefense*0.06) + 180));
           else if( (hitter.mMirrorProp.CriticalStrikeDefense>80) && (hitter.mMirrorProp.CriticalStrikeDefense<=1300))
               B=Convert.ToInt32( (10000 * ((hitter.mMirrorProp.CriticalStrikeDefense-80)*0.04)) / ( ((hitter.mMirrorProp.CriticalStrikeDefense-80)*0.04) + 860) + 259);
           else if((hitter.mMirrorProp.CriticalStrikeDefense>1300) && (hitter.mMirrorProp.CriticalStrikeDefense<=2200))
               B=Convert.ToInt32( (10000 * ((hitter.mMirrorProp.CriticalStrikeDefense-1300)*0.06)) / (((hitter.mMirrorProp.CriticalStrikeDefense-1300)*0.06) + 590) + 795);
           else if((hitter.mMirrorProp.CriticalStrikeDefense>2200) && (hitter.mMirrorProp.CriticalStrikeDefense<=2400))
               B=Convert.ToInt32( (10000 * ((hitter.mMirrorProp.CriticalStrikeDefense-2200)*0.06)) / (((hitter.mMirrorProp.CriticalStrikeDefense-2200)*0.06) + 210) + 1633);
           else
               B=Convert.ToInt32( (10000 *  ((hitter.mMirrorProp.CriticalStrikeDefense-2400)*0.04)) / (((hitter.mMirrorProp.CriticalStrikeDefense-2400)*0.04) + 500) + 2173);
               
           int BB = hitter.mMirrorProp.CriticalStrikeDefenseRate;
           // Chance = curve plus flat rate, minus the defender's curve and flat rate, capped above
           // but not floored. Using the values above, 411 − 164 = 247. A negative chance never
           // crits.
           int cirtcalRate = A + AA - B - BB;
           cirtcalRate = Math.Min(cirtcalRate, MaxCritRateLimit);

           
           int  randNum = random.Next(0, 10000);

           // Rolls 0 through the chance inclusive crit, so 247 succeeds on 248 rolls in 10000.
           if (randNum > cirtcalRate)
                bIsCritical = false;
           else
               bIsCritical = true;
            return bIsCritical;
        }


        /// <summary>
        /// 获取暴击伤害，如果数值比大伤害的倍数，尽量把倍数提高， 伤害数值变小 
        /// </summary>
        /// <param name="damage"></param>
        /// <param name="attacker"></param>
        /// <param name="hitter"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public int  GetCriticalDamage(int damage, 
            GardeVanVirtualUnit attacker, 
            GardeVanVirtualUnit hitter, AttackSource source)
        {

            int criticalDamage = 0;

            // defRatio is the attacker's multiplier (base plus bonus), and atkRatio is the
            // target's reduction. For example, 15000 + 2000 − 3000 gives 1.4, which turns 1000
            // damage into 1400. A multiplier below 1 is raised to 1.
            int defRatio = attacker.mMirrorProp.CricalStrikeDamageRate + attacker.mMirrorProp.CricalStrikeDamageAddRate;
            int atkRatio = hitter.mMirrorProp.CricalStrikeDamageReduceRate;

            defRatio -= atkRatio;

            float ratio = defRatio / 10000f;

            if (ratio < 1.0f)
            {
                ratio = 1;
            }
            criticalDamage = (int)(damage * (ratio));

            return criticalDamage;
        }
        #endregion
        #region 攻怒消除
        /// <summary>
        /// 攻击者发动技能，攻击者获取增加MP的值
        /// </summary>
        /// <param name="attacker"></param>
        /// <returns></returns>
        public int GetUnitAttckAddMP(GardeVanVirtualUnit attacker)
        {
            // Only units with IsLaunchSkillAwardMP gain MP: 80 plus MPExtra.
            if (!attacker.mMirrorProp.IsLaunchSkillAwardMP )
                return 0;

            int addMP;
            addMP = (int)(80 + attacker.mMirrorProp.MPExtra);
            return addMP;
        }

        /// <summary>
        /// 被击中一方， 被击中一方获取MP增加的值
        /// </summary>
        /// <param name="hitter"></param>
        /// <param name="damage"></param>
        /// <returns></returns>
        public int GetUnitHitedAddMP(GardeVanVirtualUnit hitter, int damage)
        {

            // Zero damage gives nothing. Otherwise the unit gains 40, plus 20 for each 4.5% of max
            // HP lost. With MaxHP 10000 and 900 damage, that is 40 + 18000/450 = 80.
            if (damage == 0)
                return 0;

            int hitedAddMP = (int)(20 * damage/(hitter.mUnit.MaxHP * 0.045f));
            int addMP = (int)(40 + hitedAddMP);

            return addMP;

        }


        /// <summary>
        /// 玩家获取击杀奖励的MP值
        /// </summary>
        /// <returns></returns>
        public int  GetKillRewardMP(GardeVanVirtualUnit attacker)
        {
            // Uses the same flag as skill MP and gives 300 plus KillRewardMP.
            if (!attacker.mMirrorProp.IsLaunchSkillAwardMP)
                return 0;

            int killRewardMp;

            killRewardMp = 300 + attacker.mMirrorProp.KillRewardMP;

            return killRewardMp;
        }

        #endregion
         #region
        /// <summary>
        /// 铁血 , 受击方反弹伤害
        /// </summary>
        /// <param name="damage"></param>
        /// <param name="attacker"></param>
        /// <param name="hitter"></param>
        /// <param name="source"></param>
        public void CalIronMaidenDamage(int damage, 
            GardeVanVirtualUnit attacker, 
            GardeVanVirtualUnit hitter, AttackSource source)
        {
            //如果是buff产生的技能伤害，则不受铁血反弹技能影响                        
            if (source.FromBuff != null) 
            {
                return;                
            }

            GardeVanAttackProperties prop = source.Attack.Properties as GardeVanAttackProperties;

            //魔法攻击，不受反弹伤害
            if (prop.attackPropType == GardeVanAttackProperties.GardeVanAttackPropType.MAGIC)
            {
                return;
            }

            // Reflection applies only to non-buff, non-magic attacks, in ten-thousandths of the
            // damage taken. ReboundPhyAtt 1500 reflects 150 of 1000 damage. A result that
            // truncates to zero is skipped.
            float reboundPhyAtt = hitter.mMirrorProp.ReboundPhyAtt;
            //没有伤害反弹
            if (reboundPhyAtt <= 0) 
            {
                return;
            }

            reboundPhyAtt = reboundPhyAtt / 10000f;
            //计算反弹伤害值,对攻击施加伤害
            int subHP = (int)(damage * reboundPhyAtt);
            if (subHP <= 0) 
            {
                return;
            }

             attacker.mUnit.ReduceHP(subHP, attacker.mUnit);

            hitter.mUnit.QueueXSGTipsEvent("TIPS_IRONMAIDENDAMAGE");
            //添加反伤TIPS
            attacker.mUnit.SendValidateReflectHPEvent(subHP, damage, hitter.mMirrorProp.ReboundPhyAtt);//这个事件是客户端解析血量的，需要发送给双方

            // This records the reflection as a negative HP change on the attacker. The event above
            // carries the raw ReboundPhyAtt, not the scaled fraction.
            attacker.mUnit.SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Rebound, -subHP);

            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(attacker.mInfo.Name + " 受单位 " + hitter.mInfo.Name + " 反伤效果影响扣血 = " + subHP);
            }
            
        }

        #endregion

        #region 减益buff命中设置

        /// <summary>
        /// 描述：负面buff（减益buff的时候）的命中率计算（不影响心眼的技能）
        /// </summary>
        public static void BuffHitRateInit()
        {
            // The hit chance falls by five points per level until a gap of 5 (7500), then by ten
            // points per level down to 500 at a gap of 12. Dictionary.Add throws on duplicate
            // keys, so a second call raises ArgumentException.
            buffHitRate.Add(1, 9500);
            buffHitRate.Add(2, 9000);
            buffHitRate.Add(3, 8500);
            buffHitRate.Add(4, 8000);
            buffHitRate.Add(5, 7500);
            buffHitRate.Add(6, 6500);
            buffHitRate.Add(7, 5500);
            buffHitRate.Add(8, 4500);
            buffHitRate.Add(9, 3500);
            buffHitRate.Add(10, 2500);
            buffHitRate.Add(11, 1500);
            buffHitRate.Add(12, 500);

        }
        /// <summary>
        /// Shares the same table. IsMissDebuff only looks up gaps from 1 to 12, so other keys are
        /// never read.
        /// </summary>
        public static void AddBuffHitRate(int key, int value)
        {
            buffHitRate.Add(key, value);

        }
        public bool   IsMissDebuff(GardeVanVirtualUnit attacker,
            GardeVanVirtualUnit hitter, AttackSource source)
        {
            bool IsMiss= false;

            int SkillOpenLv = 0;
            // The open level counts only from 20 upward. For example, open level 15 plus skill
            // level 30 gives 30. Against a level-35 target the gap is 5, so rolls above 7500 miss.
            SkillOpenLv = attacker.mMirrorProp.GetSkillOpenLv(source);
            //如果开启没有20,就当OL=0,否则就是实际的OL
            if (SkillOpenLv < 20)
            {
                SkillOpenLv = 0;
            }


              int sgillLv = SkillOpenLv + attacker.mMirrorProp.GetSkillLv(source);

              int unitLv =hitter.mUnit.level;

              //小于等于0
              if (sgillLv >= unitLv)
              {
                  // A skill at or above the target's level lands without a roll.
                  return false;
              }

              int hitLv = unitLv - sgillLv;

              if (hitLv > 12)
              {
                  hitLv = 12;
              }


              if (buffHitRate.ContainsKey(hitLv))
              {
                  int rateHit = buffHitRate[hitLv];
                  int randNum = random.Next(0, 10000);
                  if (randNum > rateHit)
                  {
                      hitter.mUnit.QueueXSGTipsEvent("miss");
                      IsMiss = true;
                  }
                  else 
                  {
                      IsMiss = false; 
                  }
                  
              }


            return IsMiss;
        }

        #endregion
        #region 减益buff, target表id为4010，可以直接设置几率和命中

        public bool IsRateMissDebuff(GardeVanVirtualUnit attacker, 
            GardeVanVirtualUnit hitter, AttackSource source, int missBuffRate)
        {
            // isHit draws from 0 to 10000 inclusive, so missBuffRate 2000 misses on 2001 of 10001
            // draws. A rate of 10000 or more always misses.
            if (isHit(missBuffRate, 10000))
            {
                hitter.mUnit.QueueXSGTipsEvent("miss");
                return true;
            }
            else
                return false;
        }
        private bool isHit(int min, int max)
        {
            int i = random.Next(max+1);
            return i <= min;
        }

        #endregion
    }
}
