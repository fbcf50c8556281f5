using System.Collections.Generic;

/// <summary>
/// One lazily made instance per config type. InitInstance runs once when it is made; a table
/// config keeps its rows in dataList and dataDic by ID.
/// </summary>
public class Singleton<T> where T : Singleton<T>, new()
{
    private static T sInstance;

    public List<T> dataList;
    public Dictionary<int, T> dataDic;

    public static T GetInstance()
    {
        if (sInstance == null)
        {
            sInstance = new T();
            sInstance.InitInstance();
        }
        return sInstance;
    }

    public virtual void InitInstance()
    {
    }

    /// <summary>
    /// The row with this ID, or null.
    /// </summary>
    public virtual T GetData(int id)
    {
        T data = null;
        if (dataDic != null)
        {
            dataDic.TryGetValue(id, out data);
        }
        return data;
    }
}
