namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of the start of a copy challenge; the client reads none of its fields yet.
    /// </summary>
    public class CopyChallengeResultView
    {
    }
}
