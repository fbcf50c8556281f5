namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A monster of a faction copy as the client reports it after a fight: which one, and the HP
    /// it has left.
    /// </summary>
    public class MonsterView : Ice.IWriteable
    {
        public int templateId;
        public int hp;

        public void __write(Ice.OutputStream os__)
        {
            os__.writeInt(templateId);
            os__.writeInt(hp);
        }
    }
}
