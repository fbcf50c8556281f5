/*
 * Buff type with no effect code of its own. Both hooks only log when XSGLogger.LogEnable is set
 * and then call the base class, and nothing on the unit is changed here.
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
    // 净化(驱散)
    public class XSGBuff_PURGE: XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {
            // The log check guards the string building, so with logging off each hook does only
            // the base call.
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 净化buff触发(BKB?) = ");

            base.OnBuffBegin(unitVirtual, sender);

            
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        { 
            

            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 净化buff结束. = ");

            base.OnBuffEnd(unitVirtual);

  
        }

      
    }

   
   
}
