/*
 * At begin, after the base handling, checks whether the unit is currently casting a skill and
 * blocks the cast when the skill's property is MAGIC. End only logs.
 */
using static CommonAI.Zone.Instance.InstanceUnit;
using SkillTemplate = CommonAI.Zone.SkillTemplate;

namespace GardeVanCommon.Plugin
{
	public class XSGBuff_NOMAGIC:XSGBuffBase
	{
		public override void OnBuffBegin (GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "中沉默buff");
			}

			// Base handling runs before the unit's current state is inspected.
			base.OnBuffBegin (unitVirtual, sender);

			State state = unitVirtual.mUnit.GetUnitCurrentState();

			if (state != null && state is StateSkill){
				SkillTemplate skillData = (state as StateSkill).SkillData;
				GardeVanSkillProperties prop = skillData.Properties as GardeVanSkillProperties;
				// Only casts whose SkillProp is MAGIC are blocked; casts with any other property
				// continue.
				if (prop.SkillProp == GardeVanAttackProperties.GardeVanAttackPropType.MAGIC){
					(state as StateSkill).block(null);
					if (XSGLogger.LogEnable)
					{
						XSGLogger.GetInstance().Log("沉默buff打断 " + unitVirtual.mInfo.Name + " 正在释放的技能: " + skillData.Name);
					}
				}
				
			}
		}

		public override void OnBuffEnd (GardeVanVirtualUnit unitVirtual)
		{
			if (XSGLogger.LogEnable)
			{
				XSGLogger.GetInstance().Log(unitVirtual.mInfo.Name + "沉默buff消失");
			}
		}
	}
}
