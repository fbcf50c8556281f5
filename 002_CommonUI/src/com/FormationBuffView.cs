/*
 * Holds one formation buff item, filled either from the stream in a fixed field order or from a
 * general item.
 */
namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A formation buff item: its level and experience; a dropped buff item becomes one.
    /// </summary>
    public class FormationBuffView : Ice.IReadable
    {
        public string id;
        public ItemType iType;
        public int level;
        public int num;
        public string templateId;
        public int exp;
        public int provideExp;

        public FormationBuffView()
        {
        }

        /// <summary>
        /// Copies only id, type, count and template; level, exp and provideExp keep their default
        /// of zero.
        /// </summary>
        public FormationBuffView(ItemView item)
        {
            id = item.id;
            iType = item.iType;
            num = item.num;
            templateId = item.templateId;
        }

        /// <summary>
        /// Fields are read in exactly the order the sender writes them; reordering or skipping one
        /// misaligns every field after it.
        /// </summary>
        public void __read(Ice.BasicStream is__)
        {
            id = is__.readString();
            iType = (ItemType)is__.readEnum(2);
            level = is__.readInt();
            num = is__.readInt();
            templateId = is__.readString();
            exp = is__.readInt();
            provideExp = is__.readInt();
        }
    }
}
