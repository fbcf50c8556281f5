namespace com.GardeVan.Protocol
{
    /// <summary>
    /// An equip as the server sends it; a dropped equip item becomes one.
    /// </summary>
    public class EquipView : Ice.IReadable, Ice.IWriteable
    {
        public string id;
        public string templateId;
        public EquipType type;
        // What the client learns of an equip besides id, template and type (the stand-in server
        // sends only those three; the rest stays at its defaults until set here).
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

        public void __read(Ice.BasicStream is__)
        {
            id = is__.readString();
            templateId = is__.readString();
            type = (EquipType)is__.readEnum(6);
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeString(id);
            os__.writeString(templateId);
            os__.writeEnum((int)type, 6);
        }
    }
}
