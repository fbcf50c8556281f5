namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero placed at a formation position index.
    /// </summary>
    public class FormationPosView : Ice.IReadable
    {
        public int index;
        public string heroId;

        public void __read(Ice.BasicStream is__)
        {
            index = is__.readInt();
            heroId = is__.readString();
        }
    }
}
