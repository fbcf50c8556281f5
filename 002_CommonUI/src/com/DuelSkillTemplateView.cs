namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The solo skill of a duel unit.
    /// </summary>
    public class DuelSkillTemplateView : Ice.IReadable, Ice.IWriteable
    {
        public int id;
        public int target;
        public string effectProperty;
        public int effectValue;
        public int time;
        public string desc;
        public string icon;

        public void __read(Ice.BasicStream is__)
        {
            id = is__.readInt();
            target = is__.readInt();
            effectProperty = is__.readString();
            effectValue = is__.readInt();
            time = is__.readInt();
            desc = is__.readString();
            icon = is__.readString();
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeInt(id);
            os__.writeInt(target);
            os__.writeString(effectProperty);
            os__.writeInt(effectValue);
            os__.writeInt(time);
            os__.writeString(desc);
            os__.writeString(icon);
        }
    }
}
