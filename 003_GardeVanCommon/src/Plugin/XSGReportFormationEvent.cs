/*
 * Describes both sides of a battle report. A zone event holds each side's stage, head, name, VIP,
 * level, combat score, sex, server and guild, plus two lists of XSGFormationUnitInfo for the units
 * in each formation. WriteExternal puts the scalar fields first and the two lists last, and
 * ReadExternal reads them back in the same order. Each unit entry serializes its ISNData base
 * fields before its own, and its Clone gives the copy an independent skill list.
 */
using CommonAI.Zone;
using CommonLang.IO;
using CommonLang.IO.Attribute;
using System;
using System.Collections.Generic;

namespace GardeVanCommon.Plugin
{
    [MessageType(720905)]
    public class XSGReportFormationEvent : ZoneEvent
    {
        public string stageName;
        public string ourHead;
        public string enemyHead;
        public int ourVip;
        public int enemyVip;
        public string ourName;
        public string enemyName;
        /// <summary>
        /// Both lists start empty rather than null, so a freshly built event already has lists to
        /// write; ReadExternal replaces them with the lists it reads.
        /// </summary>
        public List<XSGFormationUnitInfo> ourFormation = new List<XSGFormationUnitInfo>();
        public List<XSGFormationUnitInfo> enemyFormation = new List<XSGFormationUnitInfo>();
        public short ourLevel;
        public short enemyLevel;

        public int ourCombatScore;
        public int enemyCombatScore;

        /// <summary>
        /// Written and read as one unsigned byte each, so only 0 to 255 fit.
        /// </summary>
        public byte ourSex;//0 女  1 男
        public byte enemySex;//0 女  1 男

        public int ourServerID;
        public int enemyServerID;

        public string ourGuildName;
        public string enemyGuildName;

        public XSGReportFormationEvent()
        {
        }

        //out
        public override void WriteExternal(IOutputStream output)
        {
            // The order here is: stage and head strings, VIPs, names, levels as S16, scores, sexes
            // as U8, server IDs, guild names, then the two lists. ReadExternal must match it
            // exactly.
            output.PutUTF(stageName);
            output.PutUTF(ourHead);
            output.PutUTF(enemyHead);
            output.PutS32(ourVip);
            output.PutS32(enemyVip);
            output.PutUTF(ourName);
            output.PutUTF(enemyName);
            output.PutS16(this.ourLevel);
            output.PutS16(this.enemyLevel);
            output.PutS32(this.ourCombatScore);
            output.PutS32(this.enemyCombatScore);
            output.PutU8(this.ourSex);
            output.PutU8(this.enemySex);
            output.PutS32(this.ourServerID);
            output.PutS32(this.enemyServerID);
            output.PutUTF(this.ourGuildName);
            output.PutUTF(this.enemyGuildName);
            // Each list entry goes through PutExt, so every XSGFormationUnitInfo is written by its
            // own IExternalizable implementation.
            output.PutList<XSGFormationUnitInfo>(this.ourFormation, output.PutExt);
            output.PutList<XSGFormationUnitInfo>(this.enemyFormation, output.PutExt);
        }
        //in
        public override void ReadExternal(IInputStream input)
        {
            stageName = input.GetUTF();
            ourHead = input.GetUTF();
            enemyHead = input.GetUTF();
            ourVip = input.GetS32();
            enemyVip = input.GetS32();
            ourName = input.GetUTF();
            enemyName = input.GetUTF();
            this.ourLevel = input.GetS16();
            this.enemyLevel = input.GetS16();
            this.ourCombatScore = input.GetS32();
            this.enemyCombatScore = input.GetS32();
            this.ourSex = input.GetU8();
            this.enemySex = input.GetU8();
            this.ourServerID = input.GetS32();
            this.enemyServerID = input.GetS32();
            this.ourGuildName = input.GetUTF();
            this.enemyGuildName = input.GetUTF();
            // The lists are rebuilt from the stream, replacing the ones created by the field
            // initializers.
            this.ourFormation = input.GetList<XSGFormationUnitInfo>(input.GetExt<XSGFormationUnitInfo>);
            this.enemyFormation = input.GetList<XSGFormationUnitInfo>(input.GetExt<XSGFormationUnitInfo>);
        }
    }

    /// <summary>
    /// One unit slot in a formation. The IExternalizable members are implemented explicitly, so
    /// they are reached only through the interface.
    /// </summary>
    [MessageType(720906)]
    public class XSGFormationUnitInfo : ISNData, ICloneable, IExternalizable
    {
        public int templateID;
        public int index;
        public int qualityColor;
        public int qualityPlus;
        public byte qualityBreakLevel;
        public string iconName;
        public byte starCount;
        public int exp = 0;
        public short level = 0;
        public bool isSolo = false;
        public List<int> activeSkillList = new List<int>();
        public bool isAwaken = false;

        /// <summary>
        /// Copies every field, and activeSkillList is copied into a new list, so editing the
        /// clone's skills leaves the source untouched.
        /// </summary>
        public object Clone()
        {
            XSGFormationUnitInfo info = new XSGFormationUnitInfo();
            info.templateID = this.templateID;
            info.index = this.index;
            info.qualityColor = this.qualityColor;
            info.qualityPlus = this.qualityPlus;
            info.qualityBreakLevel = this.qualityBreakLevel;
            info.iconName = this.iconName;
            info.starCount = this.starCount;
            info.exp = this.exp;
            info.level = this.level;
            info.isSolo = this.isSolo;
            info.activeSkillList = new List<int>(this.activeSkillList);
            info.isAwaken = this.isAwaken;
            return info;
        }

        void IExternalizable.WriteExternal(IOutputStream output)
        {
            // The ISNData fields go first, then this class's fields; ReadExternal must mirror both
            // parts in the same order.
            base.WriteExternal(output);

            output.PutS32(templateID);
            output.PutS32(index);
            output.PutS32(qualityColor);
            output.PutS32(qualityPlus);
            output.PutU8(qualityBreakLevel);
            output.PutUTF(iconName);
            output.PutU8(starCount);
            output.PutS32(exp);
            output.PutS16(level);
            output.PutBool(isSolo);
            // The skill list is written with PutList and PutS32 for each element, and it must stay
            // between isSolo and isAwaken in both methods.
            output.PutList<int>(activeSkillList, output.PutS32);
            output.PutBool(isAwaken);
        }

        void IExternalizable.ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);

            templateID = input.GetS32();
            index = input.GetS32();
            qualityColor = input.GetS32();
            qualityPlus = input.GetS32();
            qualityBreakLevel = input.GetU8();
            iconName = input.GetUTF();
            starCount = input.GetU8();
            exp = input.GetS32();
            level = input.GetS16();
            isSolo = input.GetBool();
            // Reads back a new list of skill IDs, replacing the one set up by the initializer.
            activeSkillList = input.GetList<int>(input.GetS32);
            isAwaken = input.GetBool();
        }
    }
}
