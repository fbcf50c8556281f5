namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A PvE chapter as the server reports it: its resets today and its stages.
    /// </summary>
    public class BigCopyView : Ice.IReadable
    {
        public int chapterId;
        public int resetTimes;
        public CopyDetail[] copies;

        public void __read(Ice.BasicStream is__)
        {
            chapterId = is__.readInt();
            resetTimes = is__.readInt();
            copies = is__.readSeq<CopyDetail>();
        }
    }
}
