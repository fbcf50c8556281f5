namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of a page of the auction house; the client reads none of its fields yet.
    /// </summary>
    public class AuctionHouseView
    {
    }
}
