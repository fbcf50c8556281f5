/*
 * Defines this game's extension property objects for skills, spells, scenes, unit triggers and
 * attacks, plus a formula class that routes battle events to per-unit logic. Each property class
 * can be cloned and writes its fields to a stream in a fixed order, and its reader must consume
 * them in that same order. GardeVanFormula takes engine callbacks for hits, deaths, buffs, skill,
 * buff and summon attempts, triggers and network messages. For most of them it casts the unit's
 * Properties to GardeVanUnitProperties and hands the work to that object's Virtual member.
 * InitPluginsData registers the skill templates found by reflection and sets up buff hit rates.
 */
using System;

using CommonLang;
using CommonLang.Xml;
using CommonLang.IO;
using CommonLang.IO.Attribute;
using CommonLang.Property;

using CommonAI;

using CommonAI.Zone;
using CommonAI.Zone.ZoneEditor;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;

using GardeVanCommon.Zone;

//--------------------------属性的扩展----------------------------//
namespace GardeVanCommon.Plugin
{
	//技能属性扩展
	[MessageType (720901)]
	[DescAttribute ("技能属性")]
	public class GardeVanSkillProperties : ISkillProperties, System.ICloneable, IExternalizable
	{
		/// <summary>
		/// Declared first but written and read last in the stream methods, so its position on the
		/// wire follows those methods and not the order of the fields here.
		/// </summary>
		[DescAttribute ("替换原有的技能ID", "觉醒技能")]
		public int awakeReplaceSkillID = 0;		
		[DescAttribute ("技能类型 被动技能,普通攻击,小招技能,大招技能(需要怒气),","技能类型")]
		public GardeVanSkillType SkillType = GardeVanSkillType.NormalSkill;

		[DescAttribute ("技能特殊能力(重生),","技能特殊能力")]
		public GardeVanSkillAbility SkillAbility = GardeVanSkillAbility.None;

		[DescAttribute ("技能特殊能力作用效果,","技能特殊能力")]
		public int SkillEffectValue1 = 0;

		[DescAttribute ("技能属性(物理、魔法),","技能属性")]
		public GardeVanAttackProperties.GardeVanAttackPropType SkillProp = GardeVanAttackProperties.GardeVanAttackPropType.PHYSICAL;

		[DescAttribute ("子弹时间（该时间内，场景中其他单位处于静止暂停状态）", "大招技能特写")]
		public int BuilletTime = 0;
		/// <summary>
		/// Two of the close-up timings have nonzero defaults, 300 ms and 350 ms, while the bullet
		/// time and the total time default to 0.
		/// </summary>
		[DescAttribute ("放大变身时间(毫秒)", "大招技能特写")]
		public int magnifyTimeMS = 300;

		[DescAttribute ("延迟播放大招动作时间(毫秒)", "大招技能特写")]
		public int delayActionTimeMS = 350;

		[DescAttribute ("大招特写总时间时间(毫秒)", "大招技能特写")]
		public int totalTimeMS = 0;

		[DescAttribute ("是否目标死亡可以取消自己技能", "开关布尔值")]
		public bool IsCancelSelf = false;

		[DescAttribute ("是否释放大招 消耗怒气", "开关布尔值")]
		public bool IsConsumeMP = true;

		[DescAttribute ("变身技能受控技能ID", "变身技能")]
		public int BearControlSkillID = 0;

		[DescAttribute ("该技能是否始终激活", "开关布尔值")]
		public bool IsAlwaysActive = false;
		
		[DescAttribute ("元素技能组合类型", "元素单位起效")]
		public ElementJoinType elementJoinType = ElementJoinType.None;

		public GardeVanSkillProperties ()
		{
		}
		
		public override string ToString ()
		{
			return "GardeVan 技能扩展属性";
		}
		
		/**
	复制属性
	*/
		public object Clone ()
		{
			// Every field is copied by hand, so a new field must be added here as well as to both
			// stream methods, or clones will carry its default value.
			GardeVanSkillProperties p = new GardeVanSkillProperties ();
			
			p.SkillType = this.SkillType;

			p.SkillAbility = SkillAbility;
			p.SkillEffectValue1 = SkillEffectValue1;

			p.SkillProp = this.SkillProp;
			p.BuilletTime = BuilletTime;
			p.magnifyTimeMS = magnifyTimeMS;
			p.delayActionTimeMS = delayActionTimeMS;
			p.totalTimeMS = totalTimeMS;

			p.IsCancelSelf = this.IsCancelSelf;
			p.IsConsumeMP = this.IsConsumeMP;
			p.BearControlSkillID = this.BearControlSkillID;
			p.IsAlwaysActive = this.IsAlwaysActive;

			p.elementJoinType = this.elementJoinType;
			p.awakeReplaceSkillID = this.awakeReplaceSkillID;
			
			return p;
		}
		
		public void WriteExternal (IOutputStream output)
		{
			// The layout is fixed: enums and ints take four bytes each, the bools follow in
			// sequence, and then come one byte and a final int, and ReadExternal mirrors this
			// exactly.
			output.PutS32 ((int)SkillType);

			output.PutS32 ((int)SkillAbility);
			output.PutS32 (SkillEffectValue1);

			output.PutS32 ((int)SkillProp);
			output.PutS32 (BuilletTime);
			output.PutS32 (magnifyTimeMS);
			output.PutS32 (delayActionTimeMS);
			output.PutS32 (totalTimeMS);
			output.PutBool (IsCancelSelf);
			output.PutBool (IsConsumeMP);
			output.PutS32 (BearControlSkillID);
			output.PutBool (IsAlwaysActive);

			// Narrowed to one byte, so only ElementJoinType values from 0 to 255 survive a write
			// and read.
			output.PutU8 ((byte)elementJoinType);
			output.PutS32 (awakeReplaceSkillID);
		}
		
		public void ReadExternal (IInputStream input)
		{
			// These enum casts take whatever integer is read, with no IsDefined check like the one
			// in the attack properties reader.
			SkillType = (GardeVanSkillType)input.GetS32 ();
			
			SkillAbility = (GardeVanSkillAbility)input.GetS32 ();
			SkillEffectValue1 = input.GetS32 ();
			
			SkillProp = (GardeVanAttackProperties.GardeVanAttackPropType)input.GetS32 ();
			BuilletTime = input.GetS32 ();
			magnifyTimeMS = input.GetS32 ();
			delayActionTimeMS = input.GetS32 ();
			totalTimeMS = input.GetS32 ();
			IsCancelSelf = input.GetBool ();
			IsConsumeMP = input.GetBool ();
			BearControlSkillID = input.GetS32 ();
			IsAlwaysActive = input.GetBool ();

			// Read as U8 to match the single byte written by PutU8.
			elementJoinType = (ElementJoinType)input.GetU8 ();

			awakeReplaceSkillID =input.GetS32 ();
		}
	}
	
	//法术属性扩展
	[MessageType (720902)]
	[DescAttribute ("法术属性")]
	public class GardeVanSpellProperties : ISpellProperties, System.ICloneable, IExternalizable
	{
		[DescAttribute ("特效高度偏移量(米)", "特效")]
		public float HeightOffset = 0;
		[DescAttribute ("特效宽度偏移量(米)", "特效")]
		public float WidthOffset = 0;
		
		public GardeVanSpellProperties ()
		{
		}
		
		public override string ToString ()
		{
			return "GardeVan 法术扩展属性";
		}
		
		/**
	复制属性
	*/
		public object Clone ()
		{
			GardeVanSpellProperties p = new GardeVanSpellProperties ();
			p.HeightOffset = HeightOffset;
			p.WidthOffset = WidthOffset;
			return p;
		}
		
		public void WriteExternal (IOutputStream output)
		{
			// Two 32-bit floats, height first and then width.
			output.PutF32 (HeightOffset);
			output.PutF32 (WidthOffset);
		}
		
		public void ReadExternal (IInputStream input)
		{
			HeightOffset = input.GetF32 ();
			WidthOffset = input.GetF32 ();
		}
	}
	
	//场景属性扩展
	[MessageType (720904)]
	[DescAttribute ("场景属性")]
	public class GardeVanSceneProperties : ISceneProperties, System.ICloneable, IExternalizable
	{
		public GardeVanSceneProperties ()
		{
		}
		
		public override string ToString ()
		{
			return "GardeVan 场景扩展属性";
		}
		
		/**
	复制属性
	*/
		public object Clone ()
		{

			// With no fields of its own, cloning goes through the generic XmlUtil.CloneObject
			// helper.
			return XmlUtil.CloneObject<GardeVanSceneProperties> (this);
		}
		
		/// <summary>
		/// The class holds no state, so it writes no bytes, and ReadExternal reads none to keep the
		/// stream aligned.
		/// </summary>
		public void WriteExternal (IOutputStream output)
		{
		}
		
		public void ReadExternal (IInputStream input)
		{
		}
	}
	
	
	//触发器对象属性扩展
	public class GardeVanUnitTriggerProperties : IUnitTriggerProperties, System.ICloneable,IExternalizable
	{
		public GardeVanUnitTriggerProperties ()
		{
		}
		
		public override string ToString ()
		{
			return "GardeVan 单位触发器扩展属性";
		}
		
		/**
		复制属性
		*/
		public object Clone ()
		{

			// Same generic clone path as the scene properties, because this class has no fields
			// either.
			return XmlUtil.CloneObject<GardeVanUnitTriggerProperties> (this);
		}
		
		public void WriteExternal (IOutputStream output)
		{
		}
		
		public void ReadExternal (IInputStream input)
		{
		}
	}
	
	/**
	 * 风魂战手游公式
	 */
	public class GardeVanFormula : IFormula
	{
		public GardeVanFormula ()
		{
		}
		
		public override void InitPluginsData (EditorTemplates data_root)
		{
			// Templates are registered before the buff hit rates are set up, and both are done
			// once per InitPluginsData call.
			InitXSGSkillTemplate ();
			XSGFormulaHelper.BuffHitRateInit();
		}
		
		public override void BindLogger (CommonLang.Log.Logger log)
		{
			// The engine logger is passed to the XSGLogger singleton, so XSG code can log without
			// holding a reference to it.
			XSGLogger.GetInstance ().BindLog (log);
		}
		
		public override int OnHit (InstanceUnit attacker, AttackSource source, InstanceUnit targget)
		{
			GardeVanUnitProperties sproperties = attacker.info.Properties as GardeVanUnitProperties;
			GardeVanUnitProperties tproperties = targget.info.Properties as GardeVanUnitProperties;
			// Only the attacker's scene is checked. Once it reports IsOver, every hit returns 0
			// and the target's handler is never called.
			if (sproperties.Virtual.XSGScene.IsOver) {
				return 0;
			}
			// Both units are cast with "as", so a unit whose Properties are not
			// GardeVanUnitProperties fails here with a null reference rather than being skipped.
			return tproperties.Virtual.OnHit (sproperties.Virtual, source);
		}
		
		public override void OnUnitDead (InstanceUnit targget, InstanceUnit killer)
		{
			GardeVanUnitProperties tproperies = targget.info.Properties as GardeVanUnitProperties;
		
			// Summons, and units with a positive RebirthTimeMS (for example 5000), return early
			// and never reach the Virtual death handler. Only units with no rebirth time that are
			// not summons run it.
			if (tproperies.Virtual.mUnit.isSummon || tproperies.Virtual.mInfo.RebirthTimeMS > 0) {
				return;
			}
			tproperies.Virtual.OnUnitDead (killer);
		}
		
		public override void OnBuffBegin (InstanceUnit unit, InstanceUnit.BuffState buff, InstanceUnit sender)
		{
			GardeVanUnitProperties uproperties = unit.info.Properties as GardeVanUnitProperties;
			GardeVanUnitProperties sproperties = sender.info.Properties as GardeVanUnitProperties;
			// The sender's Virtual is passed along, so both the receiver and the sender must carry
			// GardeVanUnitProperties.
			uproperties.Virtual.OnBuffBegin (buff, sproperties.Virtual);
		}
		
		public override void OnBuffUpdate (InstanceUnit unit, InstanceUnit.BuffState buff, int time)
		{
			GardeVanUnitProperties properties = unit.info.Properties as GardeVanUnitProperties;
			// The elapsed time is passed on unchanged.
			properties.Virtual.OnBuffUpdate (buff, time);
		}
		
		public override void OnBuffEnd (InstanceUnit unit, InstanceUnit.BuffState buff)
		{
			GardeVanUnitProperties uproperies = unit.info.Properties as GardeVanUnitProperties;
			uproperies.Virtual.OnBuffEnd (buff);
		}
		//尝试发动某个技能
		public override bool TryLaunchSkill (InstanceUnit unit, InstanceUnit.SkillState skill)
		{
			GardeVanUnitProperties properties = unit.info.Properties as GardeVanUnitProperties;
			// The decision rests on the skill's template (skill.Data), not on its runtime state.
			return properties.Virtual.TryLaunchSkill (skill.Data);
		}
		//单位发动技能
		public override bool TryLaunchSpell (InstanceUnit launcher, ref SpellTemplate spell)
		{
			// Spells are always allowed, and the spell reference is returned unchanged.
			return true;
		}
		//添加BUFF属性
		public override bool TryAddBuff (InstanceUnit unit, InstanceUnit sender, ref BuffTemplate buff)
		{
			GardeVanUnitProperties properties = unit.info.Properties as GardeVanUnitProperties;
			// The buff template is passed by ref, so the unit's Virtual may swap it before the
			// engine applies it.
			return properties.Virtual.TryAddBuff (unit, sender, ref buff);
		}
		//召唤单位
		public override bool TrySummonUnit (InstanceUnit owner, SummonUnit summon, ref UnitInfo summonUnit, ref string name)
		{
			GardeVanUnitProperties properties = owner.info.Properties as GardeVanUnitProperties;
			// The owner's Virtual decides, and it may rewrite the summoned UnitInfo and the name
			// through the ref parameters.
			return properties.Virtual.TrySummonUnit (owner, summon, ref summonUnit, ref name);
		
		}
		//初始化XSG技能脚本模板
		private void InitXSGSkillTemplate ()
		{
			// Only the assembly that defines XSGSkillTemplate is scanned.
			System.Reflection.Assembly assem = typeof(XSGSkillTemplate).Assembly;
			foreach (Type ty in assem.GetTypes()) {
				// Only direct subclasses match this BaseType test, so a class derived from one of
				// them is not registered. Each match needs a public parameterless constructor for
				// Activator.CreateInstance.
				if (ty.BaseType == typeof(XSGSkillTemplate)) {
					XSGSkillTemplate temp = (XSGSkillTemplate)System.Activator.CreateInstance (ty);
					XSGSkillTemplateManager.GetInstance ().AddSkillTemplate (temp);
				}
			}
		}

		public override void OnTriggerStart (InstanceUnit unit, InstanceUnit.TriggerState trigger, InstanceUnit target)
		{
			GardeVanUnitProperties uproperties = unit.info.Properties as GardeVanUnitProperties;
			// The raw InstanceUnit objects are passed here, unlike the buff callbacks, which pass
			// Virtual objects.
			uproperties.Virtual.OnTriggerStart (unit,trigger,target);
		}

		/**
		 * 处理单位网络消息
		 */
		public override void OnUnitHandleNetMessage (InstanceUnit unit, ObjectAction action)
		{
			
			// Only skill launch requests are handled; any other action is ignored. The unit is
			// assumed to be an GardeVanPlayerUnit, otherwise the cast gives null and the call fails.
			if (action is UnitLaunchSkillAction) {
				UnitLaunchSkillAction staction = action as UnitLaunchSkillAction;
				GardeVanPlayerUnit player = unit as GardeVanPlayerUnit;
				player.PlayerLaunchSkill (staction.SkillID);
			}			
		}
	}
	
	//攻击属性扩展（伤害值）
	[MessageType (720898)]
	[DescAttribute ("攻击属性")]
	public class GardeVanAttackProperties : IAttackProperties, System.ICloneable, IExternalizable
	{
		
		/// <summary>
		/// Stored on the wire as a four-byte int, and 0 (None) is also the default for a field
		/// without an initializer.
		/// </summary>
		public enum GardeVanAttackPropType
		{
			None = 0,
			MAGIC = 1,
			PHYSICAL = 2
		}
		
		[DescAttribute ("该技能攻击属性类型(物理攻击、魔法攻击).", "攻击属性类型")]
		public GardeVanAttackPropType attackPropType;
		
		[DescAttribute ("攻击者的技能ID", "lua调用")]
		public int fromSkillID = 0;
		
		[DescAttribute ("攻击所属技能的逻辑脚本ID", "攻击对应的逻辑脚本")]
		public int fromXSGSkillTemplateID = 0;
		
		[DescAttribute ("本次攻击是否产生伤害", "攻击属性类型")]
		public bool isDamage = true;

		[DescAttribute ("lua调用函数名字,为空不填则不调用,(真实函数名默认会自动添加\"_fromSkillID\")", "lua调用")]
		public string buffFunctionName = "";

		public GardeVanAttackProperties ()
		{
		}
		
		public override string ToString ()
		{
			return "GardeVan 攻击扩展属性";
		}
		
		/**
	复制属性
	*/
		public object Clone ()
		{
			// Copies all five fields, and the string reference is shared between the original and
			// the copy.
			GardeVanAttackProperties p = new GardeVanAttackProperties ();
			p.fromSkillID = fromSkillID;
			p.fromXSGSkillTemplateID = fromXSGSkillTemplateID;
			p.attackPropType = attackPropType;
			p.isDamage = isDamage;
			p.buffFunctionName = buffFunctionName;
			return p;
		}
		
		public void WriteExternal (IOutputStream output)
		{
			// The order is fixed: skill id, template id, type, damage flag, then the UTF function
			// name.
			output.PutS32 (fromSkillID);
			output.PutS32 (fromXSGSkillTemplateID);
			output.PutS32 ((int)attackPropType);
			output.PutBool (isDamage);
			output.PutUTF (buffFunctionName);
		}
		
		public void ReadExternal (IInputStream input)
		{
			fromSkillID = input.GetS32 ();
			fromXSGSkillTemplateID = input.GetS32 ();
			int proptype = input.GetS32 ();
		
			// Unknown values leave the field as it was. For example, 1 becomes MAGIC, while 7
			// keeps the previous value, which is None on a new object.
			if (System.Enum.IsDefined (typeof(
			GardeVanAttackPropType), proptype)) {
				attackPropType = (GardeVanAttackPropType)System.Enum.ToObject (
				typeof(GardeVanAttackPropType), proptype);
			}
			
			// Reading goes on whether or not the type was valid, so the remaining fields stay
			// aligned with the stream.
			isDamage = input.GetBool ();
			buffFunctionName = input.GetUTF ();
		}
	}

}
