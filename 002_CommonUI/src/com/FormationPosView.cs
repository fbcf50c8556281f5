namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A hero placed at a formation position index.
    /// </summary>
    public class FormationPosView
    {
        public int index;
        public string heroId;
    }
}
