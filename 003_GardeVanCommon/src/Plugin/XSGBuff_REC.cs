/*
 * Heals the hit unit through the hit hook. OnHit asks the hitter's GetRecValue to turn
 * mProp.EffectValue into a heal amount for this attacker and hitter pair, then returns that amount
 * negated.
 */
using CommonAI.Zone.Command;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonLang;
using CommonLang.IO;
using static CommonAI.Zone.Instance.InstanceUnit;
using CommonAI.Zone.Instance.Formula;
using CommonAI;
using CommonLang.Log;
using CommonAI.Zone.Command.Internal;

namespace GardeVanCommon.Plugin
{
    //治疗：增加hp//立即结算
    // s -> hp +x

    public class XSGBuff_REC : XSGBuffBase
    {
        #region overridemethod
        public override int OnHit(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            // The log shows the negated raw EffectValue, not the amount GetRecValue computes.
            if(XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(hitter.mInfo.Name + "buffOnHit治疗buff,效果 = " + (-mProp.EffectValue).ToString());
               
            int rFinalEffect = hitter.GetRecValue(mProp.EffectValue, attacker, hitter); //治疗量计算,代表回血
                // Negation encodes healing as negative damage; for example, a computed heal of 50
                // is returned as -50.
                return -rFinalEffect; //这里代表回血
         
        }
        #endregion
      
    }

   
   
}
