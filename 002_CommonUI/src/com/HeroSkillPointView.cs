namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The role's skill points and the seconds until the next one comes back (0 when full).
    /// </summary>
    public class HeroSkillPointView : Ice.IReadable, Ice.IWriteable
    {
        public int skillPoint;
        public int leftTime;

        public void __read(Ice.BasicStream is__)
        {
            skillPoint = is__.readInt();
            leftTime = is__.readInt();
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeInt(skillPoint);
            os__.writeInt(leftTime);
        }
    }
}
