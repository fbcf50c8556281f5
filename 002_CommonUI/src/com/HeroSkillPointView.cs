namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The role's skill points and the seconds until the next one comes back (0 when full), and the skill point purchases made.
    /// </summary>
    public class HeroSkillPointView : Ice.IReadable
    {
        public int skillPoint;
        public int leftTime;
        public int buyCount;

        public void __read(Ice.BasicStream is__)
        {
            skillPoint = is__.readInt();
            leftTime = is__.readInt();
            buyCount = is__.readInt();
        }
    }
}
