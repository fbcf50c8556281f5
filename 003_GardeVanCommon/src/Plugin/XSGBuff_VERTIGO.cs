/*
 * Stun buff whose only effect in this class comes at the end. OnBuffEnd calls ClearStun on the
 * unit before the base end hook, while OnBuffBegin just logs and calls the base.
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
    //晕眩buff,结束时清除晕眩状态


    public class XSGBuff_VERTIGO : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {
            if(XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin晕眩效果触发");

            base.OnBuffBegin(unitVirtual, sender);
            
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
             if(XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin晕眩效果结束");

            // Clearing first means the stun state is already gone by the time the base end logic
            // runs.
            unitVirtual.mUnit.ClearStun();
 
            base.OnBuffEnd(unitVirtual);

  
        }

      
    }

   
   
}
