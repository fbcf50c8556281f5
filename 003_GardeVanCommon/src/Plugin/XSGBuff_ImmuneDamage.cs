/*
 * Logs the start and end of a damage-immunity buff and defers to the base hooks. It sets no unit
 * property, so recording the sender in the base begin is its only state change.
 */
namespace GardeVanCommon.Plugin
{
    public class XSGBuff_ImmuneDamage : XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            //增加buff的时候
            if (XSGLogger.LogEnable)
            {
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin免疫一切大于零伤害触发");
            }
            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            if (XSGLogger.LogEnable)
            {
                      XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend免疫一切大于零伤害结束");
            }
            base.OnBuffEnd(unitVirtual);
        }

    }
}
