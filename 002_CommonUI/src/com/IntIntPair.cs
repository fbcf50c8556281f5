namespace com.GardeVan.Protocol
{
    public class IntIntPair
    {
        public int first;
        public int second;
    }
}
