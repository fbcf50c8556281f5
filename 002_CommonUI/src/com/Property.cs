namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A plain key and value pair of the protocol.
    /// </summary>
    public class Property : Ice.IReadable, Ice.IWriteable
    {
        public string key;
        public string value;

        public void __read(Ice.BasicStream is__)
        {
            key = is__.readString();
            value = is__.readString();
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeString(key);
            os__.writeString(value);
        }
    }
}
