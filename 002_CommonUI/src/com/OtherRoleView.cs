namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of another player's role as shown to others; the client reads none of its fields yet.
    /// </summary>
    public class OtherRoleView
    {
    }
}
