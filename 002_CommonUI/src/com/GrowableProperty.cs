namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero stat by code ("hp", "crit%" ...): the base value and the growth on top of it.
    /// </summary>
    public class GrowableProperty : Ice.IReadable
    {
        public string code;
        public int value;
        public float grow;

        public void __read(Ice.BasicStream is__)
        {
            code = is__.readString();
            value = is__.readInt();
            grow = is__.readFloat();
        }
    }
}
