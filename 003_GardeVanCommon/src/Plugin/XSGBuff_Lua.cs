/*
 * Logs the buff's template ID when it begins and ends. Beyond that it relies on the base buff
 * handling and changes no unit property itself. Both overrides log first and call the base method
 * last.
 */
namespace GardeVanCommon.Plugin
{
    public class XSGBuff_Lua : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffBegin 特效buff触发 id " + mTemplateID);
            }
            
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffEnd 特效buff结束 id " + mTemplateID);
            }
            
            base.OnBuffEnd(unitVirtual);
        }
    }
}
