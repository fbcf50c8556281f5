namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A formation buff item: its level and experience; a dropped buff item becomes one.
    /// </summary>
    public class FormationBuffView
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

        public FormationBuffView(ItemView item)
        {
            id = item.id;
            iType = item.iType;
            num = item.num;
            templateId = item.templateId;
        }
    }
}
