/*
 * Serialisable skill entry that pairs a skill template ID with its current level, plus an open
 * level used when building the unit's lookup maps.
 */
namespace GardeVanCommon.Plugin
{
    using CommonAI.Zone;
    using CommonAI.Zone.Attributes;
    using CommonLang.IO;
    using CommonLang.IO.Attribute;
    using CommonLang.Property;
    using System;

    [MessageType(720903), Desc("技能信息（逻辑脚本ID，技能等级）")]
    public class SkillLevelData : ISNData, ICloneable, IExternalizable, IEquatable<SkillLevelData>
    {
        [TemplateID(typeof(SkillTemplate)), Desc("技能ID")]
        public int skillID = 0;
        [Desc("技能当前等级")]
        public int skillLv = 0;
        /// <summary>
        /// Has no Desc and is neither read nor written by the stream methods, so a streamed entry
        /// arrives with 0 here.
        /// </summary>
        public int skillOpenLv = 0;

        public object Clone()
        {
            SkillLevelData data = new SkillLevelData {
                skillID = this.skillID,
                skillLv = this.skillLv,
                skillOpenLv = this.skillOpenLv
            };
            return data;
        }

        public bool Equals(SkillLevelData target)
        {
            // A null target gives false for any real instance. Only skillID and skillLv are
            // compared, so entries differing only in skillOpenLv count as equal.
            return (((object)target == null) ? ((object)this == null) : ((this.skillID == target.skillID) && (this.skillLv == target.skillLv)));
        }

        void IExternalizable.ReadExternal(IInputStream input)
        {
            // The base data is read first, then the two ints, matching the order used by
            // WriteExternal below.
            base.ReadExternal(input);
            this.skillID = input.GetS32();
            this.skillLv = input.GetS32();
        }

        void IExternalizable.WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutS32(this.skillID);
            output.PutS32(this.skillLv);
        }
    }
}
