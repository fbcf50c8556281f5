// KKSG.Item: the item record that MFUIIcon72.SetItem takes (the wrapper's only use).
namespace KKSG
{
    public class Item
    {
        public int ItemID;
        public int ItemCount;
    }
}
