namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A plain key and value pair of the protocol.
    /// </summary>
    public class Property
    {
        public string key;
        public string value;
    }
}
