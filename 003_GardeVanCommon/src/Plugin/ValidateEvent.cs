/*
 * Defines network validation events, each tagged with a message type number and implementing
 * ValidateEvent, built on ObjectEvent or ZoneEvent. Most classes put a presence flag first, either
 * a BitSet8 mask written as one byte or a bool, then write only the fields that flag selects.
 * WriteExternal and ReadExternal must therefore test the same conditions in the same order, or
 * every later value in the stream is read out of place. Classes derived from ObjectEvent serialize
 * their base data before their own. The two derived from ZoneEvent write only their own fields.
 * Senders must set mask bits, directly or through SetMaskValue, before writing.
 */
using System.Collections.Generic;
using CommonAI.Plugin;
using CommonLang;
using CommonLang.IO.Attribute;
using CommonLang.IO;
using CommonAI.Zone;

namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// The MessageType number identifies this class in the stream, and each class here is given a
    /// different one.
    /// </summary>
    [MessageType(724997)]
    public class XSGValidateHitHPEvent : ObjectEvent, ValidateEvent
    {
        #region 成员变量
        public int damage;
        public int attackUnitID;
        public int attackSkillID;
        public int attackBuffID;
        /// <summary>
        /// Bit 0 marks a normal hit, bit 1 a skill hit and bit 2 a buff hit, read and set through
        /// the three properties below.
        /// </summary>
        private BitSet8 mask;
        #endregion

        #region 属性
        public bool IsNormal { get { return mask.Get(0); } set { mask.Set(0, value); } }
        public bool IsSkill { get { return mask.Get(1); } set { mask.Set(1, value); } }
        public bool IsBuff { get { return mask.Get(2); } set { mask.Set(2, value); } }
        #endregion

        #region 序列化和反序列化
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutU8(mask.Mask);
            output.PutS32(damage);
            output.PutS32(attackUnitID);
            // When IsNormal is set, neither id is written, even if the skill or buff bit is also
            // set. For example, a mask of 5 (normal plus buff) writes only the mask, damage and
            // attackUnitID. When both skill and buff are set without normal, the skill id comes
            // before the buff id.
            if (!IsNormal)
            {
                if (IsSkill) output.PutS32(attackSkillID);
                if (IsBuff) output.PutS32(attackBuffID);
            }
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            mask.Mask = input.GetU8();
            damage = input.GetS32();
            attackUnitID = input.GetS32();
            // This mirrors the write path exactly, so ids that were not sent keep whatever value
            // this instance already held.
            if (!IsNormal)
            {
                if (IsSkill) attackSkillID = input.GetS32();
                if (IsBuff) attackBuffID = input.GetS32();
            }
        }
        #endregion
    }

    [MessageType(724998)]
    public class XSGValidateMirrorPropEvent : ObjectEvent, ValidateEvent
    {
        #region 成员变量
        public GardeVanUnitProperties mirrorProp;
        #endregion

        #region 序列化和反序列化
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            // The properties object is written through the stream's external-object routine and
            // must be read back as GardeVanUnitProperties.
            output.PutExt(mirrorProp);
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            mirrorProp = input.GetExt<GardeVanUnitProperties>();
        }
        #endregion
    }

    [MessageType(725000)]
    public class XSGValidateHPEvent : ObjectEvent, ValidateEvent
    {
        #region 成员变量
        /// <summary>
        /// Each HP field is sent only when its mask bit is set, so on a fresh receiving instance an
        /// unsent field stays 0.
        /// </summary>
        public int hitHP = 0;
        public int absorbHP = 0;
        public int reboundHP = 0;
        public int lockHP = 0;
        public int modifyHP = 0;
        public int setHP = 0;
        /// <summary>
        /// The bit index of each field equals its HPChange value, so bits 0 to 5 are used.
        /// </summary>
        public BitSet8 mask;
        #endregion

        #region 属性
        /// <summary>
        /// These values are both bit positions in mask and the order in which the matching fields
        /// appear in the stream.
        /// </summary>
        public enum HPChange
        {
            Hit = 0,
            Absorb = 1,
            Rebound = 2,
            Lock = 3,
            Modify = 4,
            Set = 5,
        }
        public bool IsMASK_Hit {get{ return mask.Get((int)HPChange.Hit); }}
        public bool IsMASK_Absorb { get { return mask.Get((int)HPChange.Absorb); } }
        public bool IsMASK_Rebound { get { return mask.Get((int)HPChange.Rebound); } }
        public bool IsMASK_Lock { get { return mask.Get((int)HPChange.Lock); } }
        public bool IsMASK_Modify { get { return mask.Get((int)HPChange.Modify); } }
        public bool IsMASK_Set { get { return mask.Get((int)HPChange.Set); } }
        #endregion

        #region 序列化和反序列化
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutU8(mask.Mask);
            // For example, SetMaskValue(Hit, 30) followed by SetMaskValue(Set, 500) gives mask 33
            // (bits 0 and 5). The stream then holds byte 33, then 30, then 500.
            if (IsMASK_Hit) output.PutS32(hitHP);
            if (IsMASK_Absorb) output.PutS32(absorbHP);
            if (IsMASK_Rebound) output.PutS32(reboundHP);
            if (IsMASK_Lock) output.PutS32(lockHP);
            if (IsMASK_Modify) output.PutS32(modifyHP);
            if (IsMASK_Set) output.PutS32(setHP);
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            mask.Mask = input.GetU8();
            if (IsMASK_Hit) hitHP = input.GetS32();
            if (IsMASK_Absorb) absorbHP = input.GetS32();
            if (IsMASK_Rebound) reboundHP = input.GetS32();
            if (IsMASK_Lock) lockHP = input.GetS32();
            if (IsMASK_Modify) modifyHP = input.GetS32();
            if (IsMASK_Set) setHP = input.GetS32();
        }
        public void SetMaskValue(HPChange maskIndex,int changeValue)
        {
            SetMaskValue((int)maskIndex, changeValue);
        }
        /// <summary>
        /// This turns the bit on and stores the value in the matching field. Calling it again for
        /// the same index overwrites the value. Nothing here clears a bit. An index that matches no
        /// HPChange value stores no field.
        /// </summary>
        public void SetMaskValue(int maskIndex, int changeValue)
        {
            mask.Set(maskIndex, true);
            switch ((HPChange)maskIndex)
            {
                case HPChange.Hit: hitHP = changeValue; break;
                case HPChange.Absorb: absorbHP = changeValue; break;
                case HPChange.Rebound: reboundHP = changeValue; break;
                case HPChange.Lock: lockHP = changeValue; break;
                case HPChange.Modify: modifyHP = changeValue; break;
                case HPChange.Set: setHP = changeValue; break;
            }
        }
        #endregion
    }

    [MessageType(725001)]
    public class XSGValidateMPEvent : ObjectEvent, ValidateEvent
    {
        #region 成员变量
        /// <summary>
        /// Seven MP amounts map to bits 0 to 6 of the 8-bit mask, and each is sent only when its
        /// bit is set.
        /// </summary>
        public int attackMP = 0;
        public int hitMP = 0;
        public int stealMP = 0;
        public int killRewardMP = 0;
        public int recoverMP = 0;
        public int skillMP = 0;
        public int setMP = 0;
        public BitSet8 mask;
        #endregion

        #region 属性
        /// <summary>
        /// The enum value is the bit index and fixes the field order in the stream, from Attack
        /// first to Set last.
        /// </summary>
        public enum MPChange
        { 
            Attack = 0,
            Hit = 1,
            Steal = 2,
            KillReward = 3,
            Recover = 4,
            Skill = 5,
            Set = 6,
        }
        public bool IsMASK_Attack { get { return mask.Get((int)MPChange.Attack); } }
        public bool IsMASK_Hit { get { return mask.Get((int)MPChange.Hit); } }
        public bool IsMASK_Steal { get { return mask.Get((int)MPChange.Steal); } }
        public bool IsMASK_KillReward { get { return mask.Get((int)MPChange.KillReward); } }
        public bool IsMASK_Recover { get { return mask.Get((int)MPChange.Recover); } }
        public bool IsMASK_Skill { get { return mask.Get((int)MPChange.Skill); } }
        public bool IsMASK_Set { get { return mask.Get((int)MPChange.Set); } }
        #endregion

        #region 序列化和反序列化
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutU8(mask.Mask);
            // The fields must keep this order, the same as ReadExternal and the MPChange
            // numbering, for both sides to agree.
            if (IsMASK_Attack) output.PutS32(attackMP);
            if (IsMASK_Hit) output.PutS32(hitMP);
            if (IsMASK_Steal) output.PutS32(stealMP);
            if (IsMASK_KillReward) output.PutS32(killRewardMP);
            if (IsMASK_Recover) output.PutS32(recoverMP);
            if (IsMASK_Skill) output.PutS32(skillMP);
            if (IsMASK_Set) output.PutS32(setMP);
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            mask.Mask = input.GetU8();
            if (IsMASK_Attack) attackMP = input.GetS32();
            if (IsMASK_Hit) hitMP = input.GetS32();
            if (IsMASK_Steal) stealMP = input.GetS32();
            if (IsMASK_KillReward) killRewardMP = input.GetS32();
            if (IsMASK_Recover) recoverMP = input.GetS32();
            if (IsMASK_Skill) skillMP = input.GetS32();
            if (IsMASK_Set) setMP = input.GetS32();
        }
        public void SetMaskValue(MPChange maskIndex, int changeValue)
        {
            SetMaskValue((int)maskIndex, changeValue);
        }
        /// <summary>
        /// This works like the HP version: the bit is set, then the value goes into the field
        /// chosen by the MPChange cast, and a repeated index overwrites the earlier value.
        /// </summary>
        public void SetMaskValue(int maskIndex, int changeValue)
        {
            mask.Set(maskIndex, true);
            switch ((MPChange)maskIndex)
            {
                case MPChange.Attack: attackMP = changeValue; break;
                case MPChange.Hit: hitMP = changeValue; break;
                case MPChange.Steal: stealMP = changeValue; break;
                case MPChange.KillReward: killRewardMP = changeValue; break;
                case MPChange.Recover: recoverMP = changeValue; break;
                case MPChange.Skill: skillMP = changeValue; break;
                case MPChange.Set: setMP = changeValue; break;
            }
        }
        #endregion
    }

    /// <summary>
    /// This zone-level result carries a single bool and serializes no base-class data.
    /// </summary>
    [MessageType(725002)]
    public class XSGValidateResultEvent : ZoneEvent, ValidateEvent
    {
        #region 成员变量
        public bool isWin;
        #endregion

        #region 序列化和反序列化
        public override void WriteExternal(IOutputStream output)
        {
            output.PutBool(isWin);
        }
        public override void ReadExternal(IInputStream input)
        {
            isWin = input.GetBool();
        }
        #endregion
    }

    [MessageType(725003)]
    public class XSGValidateSoloEvent : ZoneEvent, ValidateEvent
    {
        #region 成员变量
        public int ourTemplateID;
        public int enemyTemplateID;
        public int ourRemainHP;
        public int enemyRemainHP;
        public bool isSoloOver = false;
        #endregion

        #region 序列化和反序列化
        public override void WriteExternal(IOutputStream output)
        {
            output.PutS32(ourTemplateID);
            output.PutS32(enemyTemplateID);
            // isSoloOver controls whether the two remaining HP values follow. An unfinished solo
            // sends only the two template ids and false, so the reader leaves both HP fields
            // untouched.
            output.PutBool(isSoloOver);
            if (isSoloOver)
            {
                output.PutS32(ourRemainHP);
                output.PutS32(enemyRemainHP);
            }
        }
        public override void ReadExternal(IInputStream input)
        {
            ourTemplateID = input.GetS32();
            enemyTemplateID = input.GetS32();
            isSoloOver = input.GetBool();
            if (isSoloOver) 
            {
                ourRemainHP = input.GetS32();
                enemyRemainHP = input.GetS32();
            }
        }
        #endregion
    }

    [MessageType(725004)]
    public class XSGValidateSkill : ObjectEvent, ValidateEvent
    {
        #region 成员变量
        /// <summary>
        /// The lists start empty, so a receiver whose mask leaves a group unset still sees empty
        /// lists rather than null. A read that includes a group replaces the list.
        /// </summary>
        public List<SkillLevelData> skillInfo = new List<SkillLevelData>();
        public List<int> skillActiveList = new List<int>();
        public List<int> skillQueueList = new List<int>();
        public int launchSkillID;
        public BitSet8 mask = new BitSet8();
        #endregion

        #region 属性
        /// <summary>
        /// Bits 0 and 1 each select a block of list data. Bits 2 to 5 all share the single
        /// launchSkillID field.
        /// </summary>
        public enum Skill
        {
            Init = 0,
            ActiveQueue = 1,
            Normal = 2,
            Big = 3,
            Recover = 4,
            Next = 5,
        }
        public bool IsMASK_Init { get { return mask.Get((int)Skill.Init); } }
        public bool IsMASK_ActiveQueue { get { return mask.Get((int)Skill.ActiveQueue); } }
        public bool IsMASK_Normal { get { return mask.Get((int)Skill.Normal); } }
        public bool IsMASK_Big { get { return mask.Get((int)Skill.Big); } }
        public bool IsMASK_Recover { get { return mask.Get((int)Skill.Recover); } }
        public bool IsMASK_Next { get { return mask.Get((int)Skill.Next); } }
        #endregion

        #region 序列化和反序列化
        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutU8(mask.Mask);
            if (IsMASK_Init)
            {
                // Each SkillLevelData element is written through the external-object writer passed
                // to PutList.
                output.PutList(skillInfo, output.PutExt);
            }
            if (IsMASK_ActiveQueue)
            {
                // The active list and the queue list travel together under one bit, active first.
                output.PutList(skillActiveList, output.PutS32);
                output.PutList(skillQueueList, output.PutS32);
            }
            // The id is written once if any of the four launch bits is set. A mask with both
            // Normal and Next still adds one int, not two.
            if (IsMASK_Normal || IsMASK_Big || IsMASK_Recover||IsMASK_Next)
            {
                output.PutS32(launchSkillID);
            }
        }
        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            mask.Mask = input.GetU8();
            if (this.IsMASK_Init)
            {
                // The element reader given to GetList must match the writer used in WriteExternal,
                // or the list contents shift.
                skillInfo = input.GetList(input.GetExt<SkillLevelData>);
            }
            if (this.IsMASK_ActiveQueue) 
            {
                skillActiveList = input.GetList<int>(input.GetS32);
                skillQueueList = input.GetList<int>(input.GetS32);
            }
            if (IsMASK_Normal || IsMASK_Big || IsMASK_Recover || IsMASK_Next) 
            {
                launchSkillID = input.GetS32();
            }
        }
        #endregion
   }
}
