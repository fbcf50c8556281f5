namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of the price of military orders; the client reads none of its fields yet.
    /// </summary>
    public class BuyMilitaryOrderView
    {
    }
}
