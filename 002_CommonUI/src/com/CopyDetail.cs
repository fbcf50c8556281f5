namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A PvE stage as the server reports it: its challenge counts.
    /// </summary>
    public class CopyDetail
    {
        public int stageId;
        public CopySmallView smallView = new CopySmallView();
    }
}
