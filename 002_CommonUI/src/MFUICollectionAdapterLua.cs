using CommonUI.Node;
using SLua;

/// <summary>
/// A list adapter written in Lua: the table's CreateItem(self), ParseData(self, item, data, index)
/// and optional CreateMoreButton(self) do the work.
/// </summary>
public class MFUICollectionAdapterLua : MFUICollectionAdapter<object>
{
    private LuaTable mLua;

    public MFUICollectionAdapterLua(LuaTable lua)
    {
        mLua = lua;
    }

    public override DisplayNode CreateItem()
    {
        LuaFunction fn = mLua["CreateItem"] as LuaFunction;
        return fn == null ? null : fn.call(mLua) as DisplayNode;
    }

    public override void ParseData(DisplayNode item, object data, int dataIndex)
    {
        LuaFunction fn = mLua["ParseData"] as LuaFunction;
        if (fn != null)
        {
            fn.vcall(mLua, item, data, dataIndex);
        }
    }

    /// <summary>
    /// CreateMoreButton returns the cell, and may return the node that takes the touch second.
    /// </summary>
    public override DisplayNode CreateMoreButton(out DisplayNode btn)
    {
        btn = null;
        LuaFunction fn = mLua["CreateMoreButton"] as LuaFunction;
        if (fn == null)
        {
            return null;
        }
        object ret = fn.call(mLua);
        object[] rets = ret as object[];
        if (rets != null)
        {
            btn = rets.Length > 1 ? rets[1] as DisplayNode : null;
            return rets.Length > 0 ? rets[0] as DisplayNode : null;
        }
        btn = ret as DisplayNode;
        return btn;
    }
}
