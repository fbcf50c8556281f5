/*
 * Plain data record for one duel unit: public fields with no reading or checking code, so every
 * field stays at zero or null until something assigns it. Nothing here keeps hp and sp within
 * their max fields.
 */
namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A unit of a one-on-one duel with its stats and solo skill.
    /// </summary>
    public class DuelUnitView
    {
        public int identity;
        public DuelTemplateType type;
        public int templateId;
        public string name;
        public int hp;
        public int maxHp;
        public int sp;
        public int maxSp;
        public int lastHp;
        public int power;
        public int star;
        public int colorLevel;
        public int quality;
        public int level;
        public int brave;
        public int calm;
        public int intel;
        public int dodge;
        public int critRate;
        public int critResRate;
        public int damageRes;
        public int breakLevel;
        public DuelSkillTemplateView skill;
    }
}
