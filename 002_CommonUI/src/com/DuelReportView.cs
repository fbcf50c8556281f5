namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of the report of a duel; the client reads none of its fields yet.
    /// </summary>
    public class DuelReportView
    {
    }
}
