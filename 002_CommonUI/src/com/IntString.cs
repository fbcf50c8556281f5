namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A number with a text, as the server sends it (an equipment's gem: its slot and gem id).
    /// </summary>
    public class IntString
    {
        public int key;
        public string value;
    }
}
