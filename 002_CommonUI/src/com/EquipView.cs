namespace com.GardeVan.Protocol
{
    /// <summary>
    /// An equip; a dropped equip item becomes one.
    /// </summary>
    public class EquipView
    {
        public string id;
        public string templateId;
        public EquipType type;
        // Besides id and template, a dropped item sets only its kind and count; the rest stays at
        // its defaults.
        public ItemType iType;
        public int num;
        public int level;
        public byte star;
        public int starExp;
        public int battlePower;
        public GrowableProperty[] growableProperties;
        public Property[] properties;
        public IntString[] gems;

        public EquipView()
        {
        }

        public EquipView(ItemView item)
        {
            id = item.id;
            templateId = item.templateId;
            iType = item.iType;
            num = item.num;
        }

        /// <summary>A shallow copy (the arrays are shared).</summary>
        public EquipView MemberwiseCopy()
        {
            return (EquipView)MemberwiseClone();
        }
    }
}
