namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A server note that a main-menu entry has something new; clearWhenOpen asks for the badge to
    /// go when that menu is opened.
    /// </summary>
    public class MajorUIRedPointNote
    {
        public MajorMenu menu;
        public bool clearWhenOpen;
    }
}
