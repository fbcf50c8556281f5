/*
 * Defines the string keys for floating combat text and a set of ObjectEvent messages that are
 * written to and read from a stream. The messages cover fly-word tips, skill speed changes,
 * per-battle statistics, MP and HP changes, advancing to the next wave, and element item actions.
 * Each event writes the base fields first and then its own fields in a fixed order, and
 * ReadExternal reads them back in that same order. The two methods of an event must therefore
 * change together. Each event class carries a MessageType attribute with its own number, and
 * PickElementAction has no members.
 */
using System;
using CommonAI;
using CommonAI.Zone;
using CommonAI.Zone.Command;
using CommonAI.Zone.Instance;
using CommonLang.Log;
using CommonAI.Zone.Instance.Formula;
using CommonLang.Math;
using CommonLang.Utilities;
using static CommonAI.Zone.Instance.InstanceUnit;
using GardeVanCommon;
using CommonLang.IO;
using CommonLang.IO.Attribute;


namespace GardeVanCommon.Plugin
{
    /**
     * 飘字辅助类
     */
    public class PickElementAction
    {

    }

    /**
     * 飘字效果
     */
    public class FlyWordTips
    {
        /** 闪避 */
        public const string EVENT_TIPS_DODEG = "dodge";

        /** 没命中LockTarget的胸口 */
        public const string EVENT_TIPS_MISS = "miss";

        /** 无视伤害 */
        public const string EVENT_TIPS_IMMUNITY = "immunity";

        /** 残血免死触发 */
        public const string EVENT_TIPS_LOCKHP = "lockHP";

        /** 吸收飘字 */
        public const string EVENT_TIPS_ABSORB = "absorb";

        /** 被降低伤害 */
        public const string EVENT_TIPS_DAMAGE_DOWN = "DAMAGE_DOWN";

        /** 魔防增加 */
        public const string EVENT_TIPS_REDMAGIC_UP = "REDMAGIC_UP";

        /** 魔防减少  */
        public const string EVENT_TIPS_REDMAGIC_DOWN = "REDMAGIC_DOWN";

        /** 护甲增加  */
        public const string EVENT_TIPS_REDPHY_UP = "REDPHY_UP";

        /** 护甲减少  */
        public const string EVENT_TIPS_REDPHY_DOWN = "REDPHY_DOWN";

        /** 武力增加  */
        public const string EVENT_TIPS_POWER_UP = "POWER_UP";

        /** 武力减少  */
        public const string EVENT_TIPS_POWER_DOWN = "POWER_DOWN";

        /** 智力增加  */
        public const string EVENT_TIPS_MAGIC_UP = "MAGIC_UP";

        /** 智力减少  */
        public const string EVENT_TIPS_MAGIC_DOWN = "MAGIC_DOWN";

        /** 血量增加  */
        public const string EVENT_TIPS_HP_UP = "HP_UP";

        /** 战力增加  */
        public const string EVENT_TIPS_COMBAT_UP = "COMBAT_UP";

        /** 战力减少  */
        public const string EVENT_TIPS_COMBAT_DONW = "COMBAT_DONW";

        /** 防御力增加  */
        public const string EVENT_TIPS_DEF_UP = "DEF_UP";

        /** 防御力减少  */
        public const string EVENT_TIPS_DEF_DOWN = "DEF_DOWN";

        /** 暴击增加  */
        public const string EVENT_TIPS_CRIT_UP = "CRIT_UP";

        /** 暴击减少  */
        public const string EVENT_TIPS_CRIT_DOWN = "CRIT_DOWN";

        /** 攻速增加  */
        public const string EVENT_TIPS_ATKSPEED_UP = "ATKSPEED_UP";

        /** 攻速减少  */
        public const string EVENT_TIPS_ATKSPEED_DOWN = "ATKSPEED_DOWN";

        /** MP增加  */
        public const string EVENT_TIPS_MP_UP = "MP_UP";

        /** MP减少  */
        public const string EVENT_TIPS_MP_DOWN = "MP_DOWN";

        /** 魔抗增加  */
        public const string EVENT_TIPS_MAGIC_DEF_UP = "MAGIC_DEF_UP";

        /** 魔抗减少  */
        public const string EVENT_TIPS_MAGIC_DEF_DOWN = "MAGIC_DEF_DOWN";

        /** 吸收盾增加  */
        public const string EVENT_TIPS_ABSORB_UP = "ABSORB_UP";

        /** 吸收盾减少  */
        public const string EVENT_TIPS_ABSORB_DOWN = "ABSORB_DOWN";

        /** 铁甲最终伤害减少  */
        public const string EVENT_TIPS_IRONMAIDENDAMAGE = "TIPS_IRONMAIDENDAMAGE";

        /// <summary>
        /// Unlike the other keys, this one has no EVENT_TIPS_ prefix, and its value is the same as
        /// its name.
        /// </summary>
        public const string ConsumeMPDown = "ConsumeMPDown";
    }

    
	/**
	 * 飘字事件
	 */
	[MessageType(720917)]
	public class XSGFlyWordTipsEvent : ObjectEvent
	{
		//内容
		public String tips;
		//类型
		public XSGFlyWordType type;
		
		/// <summary>
		/// Wire layout is the base fields, then tips as a UTF string, then type as a signed 32-bit
		/// integer.
		/// </summary>
		public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
			
            output.PutUTF(tips);
            output.PutS32((int)type);
		}
		
		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
			
            tips = input.GetUTF();
            // The integer is always read, which keeps the stream position right even when the
            // value is rejected below.
            int ind = input.GetS32();
            // An integer that is not a defined XSGFlyWordType leaves type at its previous value;
            // on a freshly created event that is the enum's default.
            if (Enum.IsDefined(typeof (XSGFlyWordType), ind))
            {
                type = (XSGFlyWordType)ind;
            }
		}
	}
	
	/**
	 * 修改技能施放速度
	 */
	[MessageType(720919)]
	public class XSGSkillSpeedChangeEvent : ObjectEvent
	{
		//施放速度
		public float speed;

        /// <summary>
        /// Speed is a 32-bit float written after the base fields and read back with GetF32 in the
        /// same position.
        /// </summary>
        public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
            output.PutF32(speed);
		}
		
		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
            speed = input.GetF32();
		}
	}
	
	/**
	 * 一次战斗的统计数据
	 */
	[MessageType(720916)]
	public class XSGStatisticEvent : ObjectEvent
	{
		//统计-自己造成伤害量
        public long selfDamage;
		//统计-对方造成伤害量
        public long enemyDamage;
		//统计-自己造成治疗量
        public long generateHealing;
		//统计-自己受到治疗量
        public long receiveHealing;
		//杀敌总数
        public int killUnitCount;

		/// <summary>
		/// Four 64-bit totals, then one 32-bit kill count. Because the four totals share a type,
		/// swapping two of them on only one side would go unnoticed and exchange their values.
		/// </summary>
		public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
			
            output.PutS64(selfDamage);
            output.PutS64(enemyDamage);
            output.PutS64(generateHealing);
            output.PutS64(receiveHealing);
            output.PutS32(killUnitCount);
		}
		
		/// <summary>
		/// Must mirror WriteExternal field for field: four GetS64 calls in the same order, then
		/// GetS32.
		/// </summary>
		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
			
            selfDamage = input.GetS64();
            enemyDamage = input.GetS64();
            generateHealing = input.GetS64();
            receiveHealing = input.GetS64();
            killUnitCount = input.GetS32();
		}
	}
	
	/**
	 * 修改MP事件
	 */
	[MessageType(720915)]
	public class XSGModifyMPEvent : ObjectEvent
	{
		//怒气值
		public int mp;
		
		/// <summary>
		/// MP is written as a signed 32-bit integer after the base fields, so negative values
		/// survive the trip.
		/// </summary>
		public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
			output.PutS32(mp);
		}
		
		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
			mp = input.GetS32();
		}
	}
	
	/**
	 * 修改HP事件
	 */
	[MessageType(720914)]
	public class XSGModifyHPEvent : ObjectEvent
	{
		//生命值
		public int hp;
		
		/// <summary>
		/// HP is written as a signed 32-bit integer after the base fields, in the same layout as
		/// the MP event.
		/// </summary>
		public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
			output.PutS32(hp);
		}
		
		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
			hp = input.GetS32();
		}
	}
	
	/**
	 * 进入下一波的事件
	 */
	[MessageType(720918)]
	public class XSGIntoNextEvent : ObjectEvent
	{
		/// <summary>
		/// Carries no fields of its own, so the message type alone signals the move to the next
		/// wave. Both methods only pass through to the base.
		/// </summary>
		public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
		}
		
		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
		}
	}
    
    [MessageType(720920)]
    public class XSGElementItemEvent:ObjectEvent
    {
       

        /// <summary>
        /// The explicit values 0 and 1 are the numbers sent on the wire, so renumbering them
        /// changes what readers decode.
        /// </summary>
        public enum ActionType
        {
            Select = 0,
            Dead = 1
        }

        public ActionType actionType;

        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            // Written as a signed 32-bit integer after the base fields.
            output.PutS32((int)actionType);
        }

        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            // Unlike the fly-word event, this value is cast without a defined-value check, so any
            // integer read becomes an ActionType.
            actionType=(ActionType)input.GetS32();
        }

    }
}
