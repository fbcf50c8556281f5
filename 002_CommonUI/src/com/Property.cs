namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A plain key and value pair of the protocol.
    /// </summary>
    public class Property : Ice.IReadable
    {
        public string key;
        public string value;

        public void __read(Ice.BasicStream is__)
        {
            key = is__.readString();
            value = is__.readString();
        }
    }
}
