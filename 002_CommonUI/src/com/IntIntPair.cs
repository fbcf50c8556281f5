/*
 * A pair of ints read first, then second; HeroView reads its skills and its relation lists as
 * sequences of these.
 */
namespace com.GardeVan.Protocol
{
    public class IntIntPair : Ice.IReadable
    {
        public int first;
        public int second;

        public void __read(Ice.BasicStream is__)
        {
            first = is__.readInt();
            second = is__.readInt();
        }
    }
}
