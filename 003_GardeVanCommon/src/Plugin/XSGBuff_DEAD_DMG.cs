/*
 * Fires a spell when this buff begins or ends on a unit that is already dead. Both hooks call the
 * base first, then check IsDead and the mirrored deadTriggerDmg flag. The begin sets the flag
 * before launching, so a later begin on the same unit does not launch again. The end launches
 * without setting the flag.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;

namespace GardeVanCommon.Plugin
{
    public class XSGBuff_DEAD_DMG : XSGBuffBase
    {
		 public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            //增加buff的时候

            if (XSGLogger.LogEnable)
            {
            XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin 中死亡造成伤害buff");
            }
           base.OnBuffBegin(unitVirtual, sender);
		    bool isDead=unitVirtual.mUnit.IsDead;
			// This line runs whether or not logging is enabled.
			XSGLogger.GetInstance().Log("buffbegin当前是否死亡。。。。。。。。。。。。。。。。。。。"+isDead.ToString());
		   if((!unitVirtual.mMirrorProp.deadTriggerDmg)&&(isDead==true))
		   {
		   XSGLogger.GetInstance().Log("调用spell//////"+unitVirtual.mMirrorProp.deadTriggerDmg.ToString());
		           unitVirtual.mMirrorProp.deadTriggerDmg = true;
				   LaunchSpell(unitVirtual );
		   }
        }

		/// <summary>
		/// Requires mUnit to be an InstanceUnit, since it is cast to one for Parent and the X and Y
		/// coordinates.
		/// </summary>
		private void LaunchSpell(GardeVanVirtualUnit unitVirtual)
		{
			  // Looking up this buff's own template ID gives the template whose hit key frame
			  // holds the spell.
			  BuffTemplate t = unitVirtual.mUnit.CreateBuffByID(mTemplateID);
                  LaunchSpell spell =t.HitKeyFrame.Spell;
                  ((InstanceUnit)unitVirtual.mUnit).Parent.unitLaunchSpell((InstanceUnit)unitVirtual.mUnit, spell, ((InstanceUnit)unitVirtual.mUnit).X, ((InstanceUnit)unitVirtual.mUnit).Y, 0, null);
		}
        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            if (XSGLogger.LogEnable)
            {
			XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend 死亡造成伤害buff消失");
            }
             base.OnBuffEnd(unitVirtual);
		   bool isDead=unitVirtual.mUnit.IsDead;
			XSGLogger.GetInstance().Log("buffend 当前是否死亡。。。。。。。。。。。。。。。。。。。"+isDead.ToString());
		   if((!unitVirtual.mMirrorProp.deadTriggerDmg)&&(isDead==true))
		   {
		   XSGLogger.GetInstance().Log("调用spell//////"+unitVirtual.mMirrorProp.deadTriggerDmg.ToString());
				   LaunchSpell(unitVirtual );
		   }
        }

    }
}
