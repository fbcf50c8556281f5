namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A server note that a main-menu entry has something new; clearWhenOpen asks for the badge to
    /// go when that menu is opened.
    /// </summary>
    public class MajorUIRedPointNote : Ice.IReadable
    {
        public MajorMenu menu;
        public bool clearWhenOpen;

        public void __read(Ice.BasicStream is__)
        {
            menu = (MajorMenu)is__.readEnum(32);
            clearWhenOpen = is__.readBool();
        }
    }
}
