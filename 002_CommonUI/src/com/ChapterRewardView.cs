namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of the rewards of a chapter; the client reads none of its fields yet.
    /// </summary>
    public class ChapterRewardView
    {
    }
}
