/*
 * Marks the unit with an exile buff whose hooks only log and then defer to the base. The base
 * begin records the sender; no unit property changes here.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
    public class XSGBuff_EXILE : XSGBuffBase
    {
		 public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            //增加buff的时候

            if (XSGLogger.LogEnable)
            {
            XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 中放逐buff");
            }
           base.OnBuffBegin(unitVirtual, sender);
        }
        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
		    
            if (XSGLogger.LogEnable)
            {
            XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 放逐buff消失");
            }
           
			base.OnBuffEnd(unitVirtual);
		     
        }

    }
}
