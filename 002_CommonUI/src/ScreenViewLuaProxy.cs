using SLua;

/// <summary>
/// Registers a Lua screen under a name; each view it makes runs the given Lua class.
/// </summary>
public class ScreenViewLuaProxy : ScreenViewProxy<ScreenViewLua>
{
    private LuaTable mLuaClass;

    public ScreenViewLuaProxy(string name, LuaTable luaClass) : base(name)
    {
        mLuaClass = luaClass;
    }

    public override ScreenView CreateView(ScreenView parent)
    {
        ScreenViewLua view = (ScreenViewLua)base.CreateView(parent);
        view.SetLuaClass(mLuaClass);
        return view;
    }
}
