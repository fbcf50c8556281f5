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
            postions = new FormationPosView[is__.readSize()];
            for (int i = 0; i < postions.Length; i++)
            {
                postions[i] = new FormationPosView();
                postions[i].__read(is__);
            }
            buffItemId = is__.readString();
            buffAdvancedType = is__.readInt();
            buffAdvancedLevels = new IntIntPair[is__.readSize()];
            for (int i = 0; i < buffAdvancedLevels.Length; i++)
            {
                buffAdvancedLevels[i] = new IntIntPair();
                buffAdvancedLevels[i].__read(is__);
            }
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
