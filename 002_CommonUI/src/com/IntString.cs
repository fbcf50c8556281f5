namespace com.GardeVan.Protocol
{
    /// <summary>
    /// An equip's gem, which the equip view holds (and its Lua wrapper hands on); nothing in this
    /// client reads one.
    /// </summary>
    public class IntString
    {
    }
}
