/*
 * Decodes a hero from an Ice stream field by field, each read matching the width of its field.
 * level is read as a short; star, breakLevel, qualityAddPercents and awakenState as single bytes;
 * properties, equips, relations, attendants and skills as sequences. The reads must follow the
 * sender's write order exactly, because the stream carries no field names.
 */
namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero as the server sends it: level, star, quality, stats with growth, equips and skills.
    /// </summary>
    public class HeroView : Ice.IReadable
    {
        public string id;
        public int templateId;
        public string name;
        public int compositeCombat;
        public short level;
        /// <summary>
        /// C# byte is unsigned, so star, breakLevel, qualityAddPercents and awakenState hold only 0
        /// to 255.
        /// </summary>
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

        /// <summary>
        /// Each read advances the stream, so this list of reads is the wire layout. A new field
        /// needs its read at the same position where the sender writes it.
        /// </summary>
        public void __read(Ice.BasicStream is__)
        {
            id = is__.readString();
            templateId = is__.readInt();
            name = is__.readString();
            compositeCombat = is__.readInt();
            level = is__.readShort();
            star = is__.readByte();
            qualityLevel = is__.readInt();
            qColor = is__.readInt();
            breakLevel = is__.readByte();
            exp = is__.readInt();
            levelupExp = is__.readInt();
            hpGrow = is__.readFloat();
            powerGrow = is__.readFloat();
            intelGrow = is__.readFloat();
            qualityAddPercents = is__.readByte();
            properties = is__.readSeq<GrowableProperty>();
            equips = is__.readStringSeq();
            levelupRelations = is__.readSeq<IntIntPair>();
            activeRelations = is__.readSeq<IntIntPair>();
            attendants = is__.readSeq<AttendantView>();
            state = (HeroState)is__.readEnum(4);
            skills = is__.readSeq<IntIntPair>();
            isTreasure = is__.readBool();
            awakenState = is__.readByte();
            awakenStar = is__.readInt();
        }
    }
}
