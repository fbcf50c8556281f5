namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The solo skill of a duel unit.
    /// </summary>
    public class DuelSkillTemplateView
    {
        public int id;
        public int target;
        public string effectProperty;
        public int effectValue;
        public int time;
        public string desc;
        public string icon;
    }
}
