/*
 * Shared constants for skill events: the comma that separates the data fields of an event, four
 * integer event type codes, and a set of string tip keys. The class holds no state or behaviour.
 */
using CommonLang.Log;
using CommonLang.IO;
using CommonLang.Property;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Component;
using CommonAI.Zone.Instance.Formula;
using CommonAI.RTS;
using GardeVanCommon.Zone;
using CommonLang.IO.Attribute;


namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// Every member is a const, read as XSGEvent.Name, so nothing here needs an instance.
    /// </summary>
    public class XSGEvent
    {
        /// <summary>
        /// 事件的数据之间的分隔符
        /// </summary>
        public const string XSGEventSign = ",";

        #region skillevent

        /// <summary>
        /// 魔力值发生变化
        /// </summary>
        public const int EVENT_TYPE_MP = 3;

        /// <summary>
        /// 伤害飘字事件
        /// </summary>
        public const int EVENT_TYPE_FLOATINGNUMBER = 2;

        /// <summary>
        /// tip信息
        /// </summary>
        public const int EVENT_TYPE_TIPS = 1;

        /// <summary>
        /// 攻速发生改变
        /// </summary>
        public const int EVENT_TYPE_ATK_SPEED_CHANGE = 4;

        /// <summary>
        /// Each value is the literal key text, and some names differ from their values:
        /// EVENT_TIPS_DODEG holds dodge, and EVENT_TIPS_IRONMAIDENDAMAGE holds a key beginning with
        /// TIPS_. Some values are lower or mixed case (dodge, miss, immunity, lockHP, absorb) and
        /// the rest are upper case, so match on the exact value rather than on the constant name.
        /// </summary>
        public const string EVENT_TIPS_DODEG = "dodge";
        public const string EVENT_TIPS_MISS = "miss";
        public const string EVENT_TIPS_IMMUNITY = "immunity";
        public const string EVENT_TIPS_LOCKHP = "lockHP";
        public const string EVENT_TIPS_ABSORB = "absorb";
        public const string EVENT_TIPS_DAMAGE_DOWN = "DAMAGE_DOWN";
        public const string EVENT_TIPS_REDMAGIC_UP = "REDMAGIC_UP";
        public const string EVENT_TIPS_REDMAGIC_DOWN = "REDMAGIC_DOWN";
        public const string EVENT_TIPS_REDPHY_UP = "REDPHY_UP";
        public const string EVENT_TIPS_REDPHY_DOWN = "REDPHY_DOWN";
        public const string EVENT_TIPS_POWER_UP = "POWER_UP";
        public const string EVENT_TIPS_POWER_DOWN = "POWER_DOWN";
        public const string EVENT_TIPS_MAGIC_UP = "MAGIC_UP";
        public const string EVENT_TIPS_MAGIC_DOWN = "MAGIC_DOWN";
        public const string EVENT_TIPS_HP_UP = "HP_UP";
        public const string EVENT_TIPS_COMBAT_UP = "COMBAT_UP";
        /// <summary>
        /// Both the name and the value read COMBAT_DONW, so anything matching this key must use
        /// that exact spelling.
        /// </summary>
        public const string EVENT_TIPS_COMBAT_DONW = "COMBAT_DONW";
        public const string EVENT_TIPS_DEF_UP = "DEF_UP";
        public const string EVENT_TIPS_DEF_DOWN = "DEF_DOWN";
        public const string EVENT_TIPS_CRIT_UP = "CRIT_UP";
        public const string EVENT_TIPS_CRIT_DOWN = "CRIT_DOWN";
        public const string EVENT_TIPS_ATKSPEED_UP = "ATKSPEED_UP";
        public const string EVENT_TIPS_ATKSPEED_DOWN = "ATKSPEED_DOWN";
        public const string EVENT_TIPS_MP_UP = "MP_UP";
        public const string EVENT_TIPS_MP_DOWN = "MP_DOWN";
        public const string EVENT_TIPS_MAGIC_DEF_UP = "MAGIC_DEF_UP";
        public const string EVENT_TIPS_MAGIC_DEF_DOWN = "MAGIC_DEF_DOWN";
        public const string EVENT_TIPS_ABSORB_UP = "ABSORB_UP";
        public const string EVENT_TIPS_ABSORB_DOWN = "ABSORB_DOWN";
        public const string EVENT_TIPS_IRONMAIDENDAMAGE = "TIPS_IRONMAIDENDAMAGE";


        #endregion
    }
}
