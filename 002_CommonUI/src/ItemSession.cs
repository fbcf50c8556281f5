/*
 * Sends the item operations (sale, use, chest opening) through the game session's "item" facet as
 * queued async tasks, and loads the item configuration. InitSession has to run before any call,
 * because each task's prepare returns GameSession.Instance.item as the target when it runs. Only
 * sale lets the caller replace the failure handler.
 */
using System.Collections;
using com.GardeVan.Protocol;
using Ice;
using SLua;

public class ItemSession
{
    
    
    public ItemSession() { }

    internal static bool InitSession(GameSession gameSession)
    {
        // Same pattern as the hero facet: a proxy for the role's Ice object, addressed to its
        // "item" facet.
        gameSession.item = gameSession.role.ice_facet("item");
        return true;
    }

    internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
    {
        // The ItemData is handed to GameDataManager only after LoadConfig returns.
        ItemData itemData = new ItemData();
        itemData.LoadConfig();
        GameDataManager.Instance.itemData = itemData;
        yield return null;
    }

    /// <summary>
    /// A failure goes to expCallback; without one, it goes wherever CreateAsyncTask sends it.
    /// </summary>
    public static void sale(string id, int count, Callback_Item_sale successCallback, ExceptionCallback expCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("sale", 3);
        if (expCallback != null)
        {
            task.eventException = expCallback;
        }

        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(id);
            stream.writeInt(count);
            return GameSession.Instance.item;
        };

        task.eventResponse = (BasicStream stream) =>
        {
            successCallback();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void useItem(string id, int count, string parameter, Callback_Item_useItem successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("useItem", 3);

        // Argument order is id, count, parameter. useItemForLua writes the same three, so both
        // reach the same useItem operation.
        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(id);
            stream.writeInt(count);
            stream.writeString(parameter);
            return GameSession.Instance.item;
        };

        task.eventResponse = (BasicStream stream) =>
        {
            successCallback();
        };

        GameSession.Instance.queueAsyncTask(task);
    }
     /// <summary>
    /// 用于给Lua接口调用
    /// </summary>
    public static void useItemForLua(string id, int count, string parameter, LuaFunction successCallback)
    {
        // Same request as useItem. Only the success path differs: it calls the Lua function and
        // allows it to be null.
        AsyncTask task = GameSession.CreateAsyncTask("useItem", 3);

        task.prepare = (OutputStream stream) =>
        {
            stream.writeString(id);
            stream.writeInt(count);
            stream.writeString(parameter);
            return GameSession.Instance.item;
        };

        task.eventResponse = (BasicStream stream) =>
        {
            if (successCallback != null)
            {
                // vcall takes the argument array; an empty array means the Lua function receives
                // no parameters.
                successCallback.vcall(new object[0]);
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void useChestItem(string id, int count, Callback_Item_useChestItem successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("useChestItem", 3);

        task.prepare = stream =>
        {
            stream.writeString(id);
            stream.writeInt(count);
            return GameSession.Instance.item;
        };
        task.eventResponse = stream =>
        {
            // The reply is the sequence of ItemView rewards, passed on as an array.
            ItemView[] rewards = stream.readSeq<ItemView>();
            successCallback(rewards);
        };

        GameSession.Instance.queueAsyncTask(task);
    }
}
