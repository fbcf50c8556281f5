namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero attending another hero at a slot.
    /// </summary>
    public class AttendantView : Ice.IReadable
    {
        public string heroId;
        public byte pos;

        /// <summary>
        /// The position goes first on the wire.
        /// </summary>
        public void __read(Ice.BasicStream is__)
        {
            pos = is__.readByte();
            heroId = is__.readString();
        }
    }
}
