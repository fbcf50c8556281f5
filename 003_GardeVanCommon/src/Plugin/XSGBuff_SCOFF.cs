/*
 * Lowers both the mirror physical attack and the mirror magic attack by the same per-ten-thousand
 * share of the unit's base values, and gives them back on end. The amounts are computed once in
 * OnBuffBegin and kept in pa and ma, so OnBuffEnd restores exactly what was taken. OnBuffUpdate
 * counts down mProp.EffectTimes and clears mSender once the count reaches zero or below.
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
    //嘲讽，下降武力和智力值
    public class XSGBuff_SCOFF: XSGBuffBase
    {
        /// <summary>
        /// Amounts taken off at begin; begin and end of the same instance share them.
        /// </summary>
        int pa = 0;
        int ma = 0;

        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {
            // Reads the base stats, not the mirror, and the int cast truncates toward zero.
            // Example: EffectValue 2500 on PhysicsAttack 123 gives 30.75, stored as 30. A
            // MagicAttack of 0 gives 0.
            pa = (int)(unitVirtual.mProp.PhysicsAttack * (mProp.EffectValue / 10000f));
            ma = (int)(unitVirtual.mProp.MagicAttack * (mProp.EffectValue / 10000f));

            unitVirtual.mMirrorProp.PhysicsAttack  -= pa; //修改武力
            unitVirtual.mMirrorProp.MagicAttack  -= ma; //修改智力

            // Events carry the negative change so listeners can track the drop.
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.PhysicsAttack,-pa);
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.MagicAttack,-ma);
            

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log("嘲讽buff开始： " + unitVirtual.mInfo.Name + " 单位武力下降= " +pa.ToString() + " 智力下降 = " + ma.ToString());
                
            base.OnBuffBegin(unitVirtual, sender);

        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {     
            // Adds back the stored pa and ma instead of recomputing them, so a change to base
            // attack during the buff leaves no leftover difference.
            unitVirtual.mMirrorProp.PhysicsAttack += pa; //修改武力
            unitVirtual.mMirrorProp.MagicAttack += ma; //修改智力

            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.PhysicsAttack,pa);
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.MagicAttack,ma);

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log("嘲讽buff结束： " + unitVirtual.mInfo.Name + " 单位武力下降= " +pa.ToString() + " 智力下降 = " + ma.ToString());


        }

        public override void OnBuffUpdate(GardeVanVirtualUnit unitVirtual)
        {
            // Each update uses up one count. For example, EffectTimes 3 reaches 0 on the third
            // update, and mSender is then set to null.
            mProp.EffectTimes--;
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log("嘲讽剩余有效次数 = " + mProp.EffectTimes.ToString());
            if (mProp.EffectTimes <= 0)
                mSender = null;
        }

      
    }

   
   
}
