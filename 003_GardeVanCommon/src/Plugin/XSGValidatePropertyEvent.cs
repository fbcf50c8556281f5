/*
 * Records one stat change of one unit as a validation event: the property and its signed delta are
 * written after the base object-event fields and read back in the same order. The property travels
 * as a single unsigned byte and the delta as a signed 32-bit integer, so a decrease goes out as a
 * negative number rather than as a separate flag. GardeVanUnit.SendValidateUniquePropertyEvent
 * fills and queues one event per change.
 */
using CommonAI.Zone;
using CommonLang.IO;
using CommonLang.IO.Attribute;

namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// One stat change of one unit, sent as the signed delta so the validation can sum it back.
    /// </summary>
    [MessageType(724999)]
    public class XSGValidatePropertyEvent : ObjectEvent, ValidateEvent
    {
        /// <summary>
        /// Values are shared with Lua through the wrapper; keep them in this order.
        /// </summary>
        public enum BaseProperty
        {
            /// <summary>
            /// Members take implicit values counting up from zero, so HPMax is 0 and
            /// IsLaunchSkillAwardMP is 45. Inserting or removing a member shifts every later value,
            /// both on the wire and in Lua, and only values up to 255 fit the byte that is written.
            /// </summary>
            HPMax,
            PhysicsAttack,
            PhysicsDefense,
            MagicAttack,
            MagicDefence,
            CriticalStrike,
            CriticalStrikeRate,
            CriticalStrikeDefense,
            CriticalStrikeDefenseRate,
            RecoverHPStage,
            HitRate,
            DodgeRate,
            AttackSpeedRate,
            ReducePhysicsDefense,
            ReduceMagicDefense,
            RecoverMPStage,
            MPMax,
            MPMaxReduceRate,
            MPExtra,
            KillRewardMP,
            CricalStrikeDamageRate,
            CricalStrikeDamageAddRate,
            CricalStrikeDamageReduceRate,
            CureAllAddRate,
            MoveSpeedRate,
            AbsorbHP,
            StealMP,
            ImmuneState,
            ReboundPhyAtt,
            AbsorbPhyAtt,
            AbsorbMagAtt,
            AddAllSkillLv,
            LaunchSkillInterval,
            LaunchSkillIntervalRate,
            HurtPoro,
            DefPoro,
            MagicHurtPoro,
            MagicDefPoro,
            CurePoro,
            HealPoro,
            CombatValue,
            RebirthTimeMS,
            RebirthTimes,
            ChangeBuffLifetime,
            DeadAwardMP,
            IsLaunchSkillAwardMP,
        }

        public BaseProperty property;
        /// <summary>
        /// Signed delta: a stat dropping from 120 to 100 goes out as -20, so summing a unit's
        /// deltas gives its net change.
        /// </summary>
        public int changeValue;

        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            // The explicit byte cast is what limits the property to one byte on the wire.
            output.PutU8((byte)property);
            output.PutS32(changeValue);
        }

        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            // ReadExternal mirrors WriteExternal step for step, so the two must change together.
            property = (BaseProperty)input.GetU8();
            changeValue = input.GetS32();
        }
    }
}
