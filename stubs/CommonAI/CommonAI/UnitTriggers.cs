// Stand-in for CommonAI's unit triggers: conditions tested on a unit as it takes a blow.
using CommonLang.IO;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;

namespace CommonAI.Zone.UnitTriggers
{
    public enum NumericComparisonOP
    {
        EQUAL,
        NOT_EQUAL,
        GREATER,
        GREATER_OR_EQUAL,
        LESS,
        LESS_OR_EQUAL,
    }

    public abstract class AbstractTriggerEvent : IExternalizable
    {
        public NumericComparisonOP OP;

        public abstract bool Test(InstanceUnit unit, AttackSource source);

        public virtual void WriteExternal(IOutputStream output) { output.PutS32((int)OP); }
        public virtual void ReadExternal(IInputStream input) { OP = (NumericComparisonOP)input.GetS32(); }

        protected bool Compare(float value, float expect)
        {
            switch (OP)
            {
                case NumericComparisonOP.EQUAL: return value == expect;
                case NumericComparisonOP.NOT_EQUAL: return value != expect;
                case NumericComparisonOP.GREATER: return value > expect;
                case NumericComparisonOP.GREATER_OR_EQUAL: return value >= expect;
                case NumericComparisonOP.LESS: return value < expect;
                default: return value <= expect;
            }
        }
    }

    /// <summary>Compares the unit's hit points with ExpectHP.</summary>
    public class OnDamageHpChanged : AbstractTriggerEvent
    {
        public int ExpectHP;

        public override bool Test(InstanceUnit unit, AttackSource source) { return Compare(unit.CurrentHP, ExpectHP); }

        public override void WriteExternal(IOutputStream output) { base.WriteExternal(output); output.PutS32(ExpectHP); }
        public override void ReadExternal(IInputStream input) { base.ReadExternal(input); ExpectHP = input.GetS32(); }
    }

    /// <summary>Compares the unit's hit points, in percent of its maximum, with ExpectHP_Pct.</summary>
    public class OnDamageHpPctChanged : AbstractTriggerEvent
    {
        public float ExpectHP_Pct;

        public override bool Test(InstanceUnit unit, AttackSource source)
        {
            return Compare(unit.MaxHP <= 0 ? 0 : unit.CurrentHP * 100f / unit.MaxHP, ExpectHP_Pct);
        }

        public override void WriteExternal(IOutputStream output) { base.WriteExternal(output); output.PutF32(ExpectHP_Pct); }
        public override void ReadExternal(IInputStream input) { base.ReadExternal(input); ExpectHP_Pct = input.GetF32(); }
    }
}
