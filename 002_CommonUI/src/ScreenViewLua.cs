using System.Collections.Generic;
using SLua;

/// <summary>
/// A screen written in Lua: its Lua class table gets the screen's calls (OnEnter, OnExit,
/// OnAppPause, OnDispose) as methods, with the table as self.
/// </summary>
public class ScreenViewLua : ScreenView
{
    private LuaTable mLuaClass;

    public void SetLuaClass(LuaTable luaClass)
    {
        mLuaClass = luaClass;
    }

    /// <summary>Calls method name of the Lua class, if it has one, with the table first.</summary>
    public void CallLua(string name, params object[] args)
    {
        LuaFunction f = mLuaClass != null ? mLuaClass[name] as LuaFunction : null;
        if (f == null)
        {
            return;
        }
        List<object> all = new List<object>();
        all.Add(mLuaClass);
        all.AddRange(args ?? new object[0]);
        f.call(all.ToArray());
    }

    public override void OnEnter()
    {
        CallLua("OnEnter", this);
    }

    public override void OnExit()
    {
        CallLua("OnExit");
    }

    public override void OnAppPause(bool pause)
    {
        CallLua("OnAppPause", pause);
    }

    public override void OnDispose()
    {
        CallLua("OnDispose");
    }
}
