/*
 * Extension data carried by a buff: a category from the nested GardeVanBuffType, a set of
 * behaviour flags, an effect amount and count, a damage property type and a trigger condition.
 * Clone makes a field-by-field copy. WriteExternal and ReadExternal move the same fields through a
 * binary stream in one fixed order, and ReadExternal checks each enum as it reads it. Buff
 * categories are sent as plain 32-bit integers, so the numbering of GardeVanBuffType is part of
 * the stored format.
 */
using System;
using CommonLang.Property;
using CommonLang.IO;
using CommonLang.IO.Attribute;
using CommonAI.Zone;
using GardeVanCommon.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Component;
using GardeVanCommon.Zone.Component;
using CommonAI.Zone.Instance.Formula;


namespace GardeVanCommon.Plugin
{
    //自定义的BUFF扩展属性
    [MessageType(720899)]
    [DescAttribute("BUFF属性")]
    public class GardeVanBuffProperties : IBuffProperties, ICloneable, IExternalizable
    {
        /// <summary>
        /// 事件触发类型
        /// </summary>
        public enum XSGTriggerType
        {
            /// <summary>
            /// 正常的相应时间
            /// </summary>
            eNormal = 0,

            /// <summary>
            /// 单位死亡时
            /// </summary>
            eOnUnitDead,
        }
        /// <summary>
        /// buff类型
        /// </summary>
        [DescAttribute("buff的类型", "buff类型")]
        public GardeVanBuffType BuffType;        //buff类型

        /// <summary>
        /// 该Buff是否可被驱散，例：光环类buff不可被驱散
        /// </summary>
        [DescAttribute("该Buff是否可被驱散，例：光环类buff不可被驱散", "buff是否可被驱散.")]
        public bool IsDispelable = false;    //是否可被驱散

        /// <summary>
        /// buff类型是增益还是减益类型
        /// </summary>
        [DescAttribute("buff类型是增益还是减益类型", "是否为debuff")]
        public bool IsDebuff = false;        //是否为debuff

        /// <summary>
        /// 是否为光环类型buff，该类buff一般为必中.
        /// </summary>
        [DescAttribute("是否为光环类型buff，该类buff一般为必中.", "是否为光环类buff")]
        public bool IsHaloBuff = false;        //是否为光环类buff

        /// <summary>
        /// buff作用效果(吸收伤害X/属性上升X)
        /// </summary>
        [DescAttribute("buff作用效果(吸收伤害X/属性上升X)", "buff效果")]
        public int EffectValue;    //buff作用效果

        /// <summary>
        /// buff属性类型，魔法类可被魔免buff抵挡，物理类可被物免buff抵挡
        /// </summary>
        [DescAttribute("buff属性类型，魔法类可被魔免buff抵挡，物理类可被物免buff抵挡", "buff属性类型")]
        public GardeVanAttackProperties.GardeVanAttackPropType BuffPropType;

        /// <summary>
        /// buff作用次数
        /// </summary>
        [DescAttribute("buff作用次数", "buff作用次数")]
        public int EffectTimes;   //buff作用次数

        /// <summary>
        /// buff触发的事件类型，例：有单位死亡时
        /// </summary>
        [DescAttribute("buff触发的事件类型，例：有单位死亡时", "buff触发类型.")]
        public XSGTriggerType TriggerType = XSGTriggerType.eNormal;

        /// <summary>
        /// buff是否可叠加效果
        /// </summary>
        [DescAttribute("buff是否可叠加效果", "buff叠加")]
        public bool IsSuperposition = false;

        /// <summary>
        /// 是否为主公技，若是无视对方状态强制命中
        /// </summary>
        [DescAttribute("是否为主公技，若是无视对方状态强制命中", "是否为主公技")]
        public bool IsFromMaster = false;

        /// <summary>
        /// 是否可以更改buff生命周期
        /// </summary>
        [DescAttribute("是否可以更改buff生命周期", "是否可以更改生命周期")]
        public bool IsChangeLifetime = false;

        /// <summary>
        /// 是否为按百分比
        /// </summary>
        public bool IsPercent { get; set; }

        /// <summary>
        /// Returns the same fixed label for every instance, so log output shows the type but none
        /// of the field values.
        /// </summary>
        public override string ToString()
        {
            base.ToString();
            return "GardeVan BUFF扩展属性";
        }

        public GardeVanBuffProperties()
        {
        }

        /// <summary>
        /// Builds a field-by-field copy; every field is a bool, int or enum, so the copy shares
        /// nothing with the source. A field added to the class must also be added here, and to
        /// WriteExternal and ReadExternal at matching positions.
        /// </summary>
        public object Clone()
        {
            GardeVanBuffProperties newProp = new GardeVanBuffProperties();
            newProp.BuffType = this.BuffType;
            newProp.IsDispelable = this.IsDispelable;
            newProp.IsDebuff = this.IsDebuff;
            newProp.IsHaloBuff = this.IsHaloBuff;
            newProp.EffectValue = this.EffectValue;
            newProp.BuffPropType = this.BuffPropType;
            newProp.EffectTimes = this.EffectTimes;
            newProp.TriggerType = this.TriggerType;
            newProp.IsSuperposition = this.IsSuperposition;
            newProp.IsFromMaster = this.IsFromMaster;
            newProp.IsPercent = this.IsPercent;
            newProp.IsChangeLifetime = this.IsChangeLifetime;

            return newProp;
        }

        /// <summary>
        /// 序列化使用，把子类型写到message里
        /// </summary>
        /// <param name="output"></param>
        public void WriteExternal(IOutputStream output)
        {
            // Wire layout, in order: BuffType as S32, then the dispel, debuff and halo flags, then
            // EffectValue, BuffPropType, EffectTimes and TriggerType as S32, then the
            // superposition, master and lifetime flags. ReadExternal reads the same eleven values
            // in the same order, so any change must be made on both sides together.
            output.PutS32((int)this.BuffType);
            output.PutBool(this.IsDispelable);
            output.PutBool(this.IsDebuff);
            output.PutBool(this.IsHaloBuff);
            output.PutS32(this.EffectValue);
            output.PutS32((int)this.BuffPropType);
            output.PutS32(this.EffectTimes);
            output.PutS32((int)this.TriggerType);
            output.PutBool(this.IsSuperposition);
            output.PutBool(this.IsFromMaster);
            output.PutBool(this.IsChangeLifetime);
        }

        public void ReadExternal(IInputStream input)
        {
            // Each enum is first read into a plain int so it can be checked before the cast. The
            // four bytes are consumed whether or not the check passes, which keeps the later reads
            // aligned.
            int type = input.GetS32();
            // A number with no matching member, such as 112 or 209 from the gaps in
            // GardeVanBuffType, leaves BuffType holding whatever it held before this call.
            if (Enum.IsDefined(typeof(GardeVanBuffType), type))
            {
                this.BuffType = (GardeVanBuffType)type;
            }

            this.IsDispelable = input.GetBool();
            this.IsDebuff = input.GetBool();
            this.IsHaloBuff = input.GetBool();

            this.EffectValue = input.GetS32();
            int attackPropType = input.GetS32();
            // Same check for the damage property type: an unknown number leaves BuffPropType
            // unchanged.
            if (Enum.IsDefined(typeof(GardeVanAttackProperties.GardeVanAttackPropType), attackPropType))
            {
                this.BuffPropType = (GardeVanAttackProperties.GardeVanAttackPropType)attackPropType;
            }

            this.EffectTimes = input.GetS32();
            // The type variable is reused here for TriggerType. Only 0 (eNormal) and 1
            // (eOnUnitDead) pass, and on a new instance any other number leaves the field at its
            // eNormal initializer.
            type = input.GetS32();
            if (Enum.IsDefined(typeof(XSGTriggerType), type))
            {
                this.TriggerType = (XSGTriggerType)type;
            }
            this.IsSuperposition = input.GetBool();
            this.IsFromMaster = input.GetBool();
            this.IsChangeLifetime = input.GetBool();
        }

        /// <summary>
        /// Buff categories in two numbered blocks: debuff kinds from 100 and buff kinds from 201,
        /// with implicit members counting up by one from the last explicit value. The values are
        /// stored as raw integers, so inserting or reordering members renumbers everything after
        /// them and changes the meaning of data already written; add new members at the end of a
        /// block.
        /// </summary>
        public enum GardeVanBuffType
        {
            /// <summary>
            /// Anchors the first block: eVERTIGO is 101, and the count runs on to eSCOFF at 111.
            /// </summary>
            eNONE = 100,            //无

            /*
             * 减益BUFF类型
             */
            eVERTIGO,               //眩晕
            eLOCK,                  //定身
            eFROZEN,                //冰冻
            eSLEEP,                 //睡眠
            eNOSIGHT,               //致盲
            eNOMAGIC,               //缴械
            eNOCONTROL,             //混乱
            eBLEED,                 //流血
            ePOSION,                //中毒
            eFLAME,                 //灼烧
            eSCOFF,                 //嘲讽
            /// <summary>
            /// The explicit 113 skips 112, which no member holds; eNOMOVE then follows at 114, and
            /// the block ends with ExtraReduceDamage at 127.
            /// </summary>
            eHIDE = 113,            //隐藏
            eNOMOVE,                //禁止移动
            eNOPOWER,               //debuff 移除所有能量负材
            eHPLOCK,                //debuff HP 锁定
            eNOPUSH,                //免疫冲锋
            eINVINCIBLE,            //无敌
            eIMP,                   //物理模型改变 生成警戒线
            eIMM,                   //魔法模型改变 暴风雪
            eREC,                   //sprite替换改变 攻防对调 
            eSHP,                   //被魔免BUFF抵挡，跳出 immune 字样.
            eSHM,                   //被物免BUFF抵挡，跳出immune字样.
            eIMC,                   //暴击率转换  脚下生成范围
            eRPD,                   //受物理防御值降低   持续伤害源头
            eRMD,                   //受魔法防御值降低   持续伤害源头
            ExtraReduceDamage,      //额外伤害衰减，与魔免等按固定比例减伤不同           

            /*
             * 增益BUFF类型
             */
            ePOWER = 201,           //威武
            eMAGIC,                 //法术增强
            eHPMAX,                 //最大生命值增加
            eARMOR,                 //物防增强
            eRESIST,                //魔防增强
            eCRIT,                  //暴击增强  破军boss技能 脚下生成范围
            eCRIT_RESIST,           //暴击防御增强
            eDODGE,                 //闪避增强  破军杀
            /// <summary>
            /// The explicit 210 skips 209, the number after eDODGE at 208; the members after this
            /// one count on from 211.
            /// </summary>
            eATK_SPEED = 210,       //攻击速度增加  顶牛boss技能 脚下生成范围
            eMOVE_SPEED,            //移动速度增加
            eMP_SLOW,               //魔法速度减慢
            eREC_HP_STAGE,          //范围禁疗
            eABSORB_HP,             //伤害吸收
            eSTEALMP,               //抢夺魔力
            eRPA,                   //抢夺护甲
            eKRMP,                  //免疫魔法打击
            eMARK,                  //标记
            eHURT_PORO,             //自身伤害附加; 
            eDEF_PORO,              //自身防御附加; 
            eEXPAND,                //自身攻击范围扩大
            eMAGIC_HURT_PORO,       //自身魔法伤害附加
            eMAGIC_DEF_PORO,        //自身魔法防御附加
            eHEAL_PORO,             //受到治疗附加
            eCURE_PORO,				//治疗附加比
            ePURGE,					//净化
            eEXILE,					//流放
            eDead_Dmg,              //致死伤害
            eMPMax_Reduce,          //最大魔法值缩减
            /// <summary>
            /// Counting on from eMPMax_Reduce at 229, this member is 230, and the block runs
            /// through Fear at 235.
            /// </summary>
            ChangeBuffLifetime,     //改变Buff生命周期
            DeadAwardMP,            //死亡时奖励MP
            IsLaunchSkillAwardMP,   //是否释放技能奖励MP
            ImmuneDamage,           //免疫伤害
            EmptyControl,           //空了指令，用作空指令状态
            Fear,                   //恐惧
        }
    }
}
