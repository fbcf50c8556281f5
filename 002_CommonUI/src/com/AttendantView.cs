namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero attending another hero at a slot.
    /// </summary>
    public class AttendantView
    {
        public string heroId;
        public byte pos;
    }
}
