namespace com.GardeVan.Protocol
{
    public class IntIntPair : Ice.IReadable, Ice.IWriteable
    {
        public int first;
        public int second;

        public void __read(Ice.BasicStream is__)
        {
            first = is__.readInt();
            second = is__.readInt();
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeInt(first);
            os__.writeInt(second);
        }
    }
}
