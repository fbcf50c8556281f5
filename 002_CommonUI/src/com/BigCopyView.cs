namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A PvE chapter as the server reports it: its resets today and its stages.
    /// </summary>
    public class BigCopyView
    {
        public int chapterId;
        public int resetTimes;
        public CopyDetail[] copies;
    }
}
