namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The protocol view of one equipment piece levelled by levelupAll; the client reads none of its fields yet.
    /// </summary>
    public class EquipLevelEntity
    {
    }
}
