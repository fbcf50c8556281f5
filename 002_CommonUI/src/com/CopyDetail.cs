namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A PvE stage as the server reports it: the stars won and its challenge counts.
    /// </summary>
    public class CopyDetail : Ice.IReadable
    {
        public int stageId;
        public int star;
        public CopySmallView smallView = new CopySmallView();

        public void __read(Ice.BasicStream is__)
        {
            stageId = is__.readInt();
            star = is__.readInt();
            smallView.__read(is__);
        }
    }
}
