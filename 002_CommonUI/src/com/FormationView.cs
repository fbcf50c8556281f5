namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A formation as the server sends it: its positions, buff item and the break level per
    /// advanced type.
    /// </summary>
    public class FormationView : Ice.IReadable
    {
        public string id;
        public int index;
        public FormationPosView[] postions;
        public string buffItemId;
        public int buffAdvancedType;
        /// <summary>Break level by advanced type (first) and level (second).</summary>
        public IntIntPair[] buffAdvancedLevels;
        public int battlePower;

        public void __read(Ice.BasicStream is__)
        {
            id = is__.readString();
            index = is__.readInt();
            postions = is__.readSeq<FormationPosView>();
            buffItemId = is__.readString();
            buffAdvancedType = is__.readInt();
            buffAdvancedLevels = is__.readSeq<IntIntPair>();
            battlePower = is__.readInt();
        }

        /// <summary>
        /// The break level reached for an advanced type, 0 when none.
        /// </summary>
        public int GetBuffAdvancedLevel(int type)
        {
            if (buffAdvancedLevels != null)
            {
                foreach (IntIntPair pair in buffAdvancedLevels)
                {
                    if (pair.first == type)
                    {
                        return pair.second;
                    }
                }
            }
            return 0;
        }
    }
}
