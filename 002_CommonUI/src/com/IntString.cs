namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A number with a text, as the server sends it (an equipment's gem: its slot and gem id).
    /// </summary>
    public class IntString : Ice.IReadable, Ice.IWriteable
    {
        public int key;
        public string value;

        public void __read(Ice.BasicStream is__)
        {
            key = is__.readInt();
            value = is__.readString();
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeInt(key);
            os__.writeString(value);
        }
    }
}
