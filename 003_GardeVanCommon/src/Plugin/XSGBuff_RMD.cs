/*
 * Changes the unit's mirror ReduceMagicDefense, the amount of the target's magic defence to
 * ignore, by a flat mProp.EffectValue while the buff lasts. OnBuffBegin adds the value and
 * OnBuffEnd subtracts it, each followed by an event carrying the signed change. For example,
 * EffectValue 25 on a value of 10 gives 35 during the buff and 10 after it.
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
    //只更改镜像
    //魔法穿透：无视敌人一定值魔抗（效果为绝对值

    public class XSGBuff_RMD : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {   
            
            // Flat addition with no percent branch, so EffectValue is used in the same units as
            // ReduceMagicDefense itself.
            unitVirtual.mMirrorProp.ReduceMagicDefense  += mProp.EffectValue; //修改魔抗穿透
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.ReduceMagicDefense, mProp.EffectValue);
            
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 魔抗穿透改变 = " + mProp.EffectValue.ToString() + "魔抗穿透 = " + unitVirtual.mMirrorProp.ReduceMagicDefense.ToString());
            
            base.OnBuffBegin(unitVirtual, sender);

        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            // End recomputes nothing and relies on mProp.EffectValue being the value begin used.
            // The event again carries only the negative change.
            unitVirtual.mMirrorProp.ReduceMagicDefense -= mProp.EffectValue; //修改魔抗穿透
            unitVirtual.mUnit.SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty.ReduceMagicDefense, -mProp.EffectValue);
            
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 魔抗穿透改变 = " + mProp.EffectValue.ToString() + "魔抗穿透 = " + unitVirtual.mMirrorProp.ReduceMagicDefense.ToString());
            base.OnBuffEnd(unitVirtual);
        }

      
    }

   
   
}
