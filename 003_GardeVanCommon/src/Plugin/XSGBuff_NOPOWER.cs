/*
 * Interrupts the skill a unit is casting at the moment this buff is applied, and only if that
 * skill is physical and not a normal attack. OnBuffBegin checks the unit's current state once,
 * after the base begin hook runs. If the state is a StateSkill that passes the test, it calls
 * block(null) on that state. OnBuffEnd only logs and defers to the base class, so nothing is
 * undone when the buff ends.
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
	//缴械，正在释放的物理技能被打断为硬直状态
    public class XSGBuff_NOPOWER:XSGBuffBase
    {
        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual , GardeVanVirtualUnit sender)
        {
            if(XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffbegin缴械触发");

            base.OnBuffBegin(unitVirtual, sender);
            //判定
            State state = unitVirtual.mUnit.GetUnitCurrentState(); //当前的State

            // The `is StateSkill` test also rejects a null state. A unit that is moving, idle or
            // stunned gets nothing beyond the base begin.
            if (state != null && state is StateSkill) //处在出手阶段  
            {
                SkillTemplate skillData = (state as StateSkill).SkillData; //获取正在释放的技能
                GardeVanSkillProperties skillProp = skillData.Properties as GardeVanSkillProperties; 
			
			    // Both tests must pass. Normal attacks and every non-physical skill keep running;
			    // only physical skills of any other type are blocked.
			    if (skillProp.SkillProp == GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL && skillProp.SkillType != GardeVanSkillType.NormalSkill)
                {
                    //对于物理技能使用技能进行打断
                    (state as StateSkill).block(null); //进入硬直
                    XSGLogger.GetInstance().Log("缴械buff打断 " + unitVirtual.mInfo.Name + " 正在释放的技能: " + skillData.Name);
                    
					
                }

            
            }

            
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            if (XSGLogger.LogEnable)
                XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "buffend缴械结束");

            base.OnBuffEnd(unitVirtual);

  
        }

      
    }

   
   
}
