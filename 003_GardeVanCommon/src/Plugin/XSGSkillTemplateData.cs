/*
 * Plain data record with three numbered damage slots, each with a base value, a delta and a type.
 * It also holds AM, AP, a formula ID and a template ID, all 0 by default, and its SkillType starts
 * as NormalSkill.
 */
namespace GardeVanCommon.Plugin
{
    using GardeVanCommon.Lua;

    public class XSGSkillTemplateData
    {
        public int AM = 0;
        public int AP = 0;
        public int DamageBaseValue_1 = 0;
        public int DamageBaseValue_2 = 0;
        public int DamageBaseValue_3 = 0;
        public int DamageDeltaValue_1 = 0;
        public int DamageDeltaValue_2 = 0;
        public int DamageDeltaValue_3 = 0;
        public int DamageFormulaID = 0;
        public int DamageType_1 = 0;
        public int DamageType_2 = 0;
        public int DamageType_3 = 0;
        public GardeVanSkillType SkillType = GardeVanSkillType.NormalSkill;
        public int SkillTemplateID = 0;

        public XSGSkillTemplateData()
        {
        }
    }
}
