namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of the warm-up fight before a stage; the client reads none of its fields yet.
    /// </summary>
    public class WarmupView
    {
    }
}
