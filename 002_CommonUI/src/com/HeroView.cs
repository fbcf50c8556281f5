namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero as the server sends it: level, star, quality, stats with growth, equips and skills.
    /// </summary>
    public class HeroView
    {
        public string id;
        public int templateId;
        public string name;
        public int compositeCombat;
        public short level;
        public byte star;
        public int qualityLevel;
        public int qColor;
        public byte breakLevel;
        public int exp;
        public int levelupExp;
        public float hpGrow;
        public float powerGrow;
        public float intelGrow;
        public byte qualityAddPercents;
        public GrowableProperty[] properties;
        public string[] equips;
        public IntIntPair[] levelupRelations;
        public IntIntPair[] activeRelations;
        public AttendantView[] attendants;
        public HeroState state;
        /// <summary>Skill id (first) and level (second).</summary>
        public IntIntPair[] skills;
        public bool isTreasure;
        public byte awakenState;
        public int awakenStar;
    }
}
