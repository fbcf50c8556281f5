namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The challenge counts of a PvE stage: challenges left today and the daily maximum.
    /// </summary>
    public class CopySmallView : Ice.IReadable
    {
        public int challengeTime;
        public int maxTime;

        public void __read(Ice.BasicStream is__)
        {
            challengeTime = is__.readInt();
            maxTime = is__.readInt();
        }
    }
}
