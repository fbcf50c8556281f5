namespace com.GardeVan.Protocol
{
    /// <summary>
    /// An announcement: id, the two titles, the content and whether the player has read it.
    /// </summary>
    public class ActivityAnnounceView : Ice.IReadable, Ice.IWriteable
    {
        public int id;
        public string firstTitle;
        public string secondTitle;
        public string content;
        public bool read;

        public void __read(Ice.BasicStream is__)
        {
            id = is__.readInt();
            firstTitle = is__.readString();
            secondTitle = is__.readString();
            content = is__.readString();
            read = is__.readBool();
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeInt(id);
            os__.writeString(firstTitle);
            os__.writeString(secondTitle);
            os__.writeString(content);
            os__.writeBool(read);
        }
    }
}
