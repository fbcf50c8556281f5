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

        public EquipView()
        {
        }

        public EquipView(ItemView item)
        {
            id = item.id;
            templateId = item.templateId;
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
