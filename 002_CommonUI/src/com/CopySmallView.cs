namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The challenge counts of a PvE stage: challenges left today and the daily maximum.
    /// </summary>
    public class CopySmallView
    {
        public int challengeTime;
        public int maxTime;
    }
}
