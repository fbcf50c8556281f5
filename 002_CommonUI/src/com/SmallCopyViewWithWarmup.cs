namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of a small copy (stage) with its warm-up; the client reads none of its fields yet.
    /// </summary>
    public class SmallCopyViewWithWarmup
    {
    }
}
