namespace com.GardeVan.Protocol
{
    /// <summary>
    /// An announcement: id, the two titles, the content and whether the player has read it.
    /// </summary>
    public class ActivityAnnounceView
    {
        public int id;
        public string firstTitle;
        public string secondTitle;
        public string content;
        public bool read;
    }
}
