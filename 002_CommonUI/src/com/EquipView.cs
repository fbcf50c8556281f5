namespace com.GardeVan.Protocol
{
    /// <summary>
    /// An equip as the server sends it; a dropped equip item becomes one.
    /// </summary>
    public class EquipView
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
    }
}
