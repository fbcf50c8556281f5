namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of the result of an auction purchase; the client reads none of its fields yet.
    /// </summary>
    public class AuctionBuyResView
    {
    }
}
