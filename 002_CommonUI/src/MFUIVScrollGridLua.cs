/*
 * Lets Lua drive a cool scroll grid of objects: GridLuaHelper converts data that comes from C# or
 * from a Lua table, and a Lua table serves as the adapter.
 */
using SLua;

/// <summary>
/// 注意: 这是个无限滚动列表组件，item数量要超过一屏的显示数量，才能正常滚动。
/// </summary>
public class MFUIVScrollGridLua : MFUIVCoolScrollGrid<object>
{
    public MFUIVScrollGridLua()
        : base()
    {

    }

    public void InitGrid(LuaTable lua, object data, CommonUI.Node.DisplayNode container)
    {
        Init(GridLuaHelper.ParseDataFromCSharp(data), new MFUICollectionAdapterLua(lua), container);
    }

    public void InitGridLua(LuaTable lua, LuaTable data, CommonUI.Node.DisplayNode container)
    {
        Init(GridLuaHelper.ParseDataFromLua(data), new MFUICollectionAdapterLua(lua), container);
    }

    public void ResetDataLua(LuaTable data)
    {
        ResetData(GridLuaHelper.ParseDataFromLua(data));
    }
}
