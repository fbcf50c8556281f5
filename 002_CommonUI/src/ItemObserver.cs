using com.GardeVan.Protocol;
using Ice;

/// <summary>
/// The "item" facet of the client's observer: the server pushes the props whose count changed,
/// which the bag takes on the main thread.
/// </summary>
internal class ItemObserver : ServantCallback
{
    public int dispatcher(string operation, BasicStream stream)
    {
        stream.startReadEncaps();
        if (operation == "itemsChanged")
        {
            ItemView[] items = stream.readSeq<ItemView>();
            AsyncDispatcher.Dispatcher(() =>
            {
                if (GameDataManager.Instance.itemData == null)
                {
                    return;
                }
                foreach (ItemView item in items)
                {
                    if (item.iType == ItemType.DefaultItemType)
                    {
                        GameDataManager.Instance.itemData.ItemChange(item);
                    }
                }
            });
            return 0;
        }
        return 1;
    }
}
