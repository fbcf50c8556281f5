namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero stat by code ("hp", "crit%" ...): the base value and the growth on top of it.
    /// </summary>
    public class GrowableProperty
    {
        public string code;
        public int value;
        public float grow;
    }
}
