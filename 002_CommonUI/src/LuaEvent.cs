using SLua;

/// <summary>
/// An event that C# raises and Lua scripts subscribe to. Add and Remove change this event;
/// + and - give a new event, as delegates do.
/// </summary>
public class LuaEvent
{
    public delegate void DelegateCallback(params object[] args);

    private DelegateCallback mCallbacks;

    /// <summary>Subscribes a Lua function; the handler returned is what Remove takes.</summary>
    public DelegateCallback Add(LuaFunction func)
    {
        DelegateCallback callback = args => func.call(args);
        mCallbacks += callback;
        return callback;
    }

    public void Remove(DelegateCallback callback)
    {
        mCallbacks -= callback;
    }

    /// <summary>Calls every handler in the order they were added.</summary>
    public void Invoke(params object[] args)
    {
        if (mCallbacks != null)
        {
            mCallbacks(args);
        }
    }

    public static LuaEvent operator +(LuaEvent e, DelegateCallback callback)
    {
        LuaEvent r = new LuaEvent();
        r.mCallbacks = (e == null ? null : e.mCallbacks) + callback;
        return r;
    }

    public static LuaEvent operator -(LuaEvent e, DelegateCallback callback)
    {
        LuaEvent r = new LuaEvent();
        r.mCallbacks = (e == null ? null : e.mCallbacks) - callback;
        return r;
    }
}
