using GardeVanCommon.Lua;
using SLua;

/// <summary>
/// A battle script's view of the factory's Lua state: its functions by global name.
/// </summary>
public class XSGLuaState : ILuaState
{
    private LuaState mState;

    public XSGLuaState(LuaState state)
    {
        mState = state;
    }

    /// <summary>The global function, or null when the name holds none.</summary>
    public ILuaFunction GetFunction(string func_name)
    {
        LuaFunction f = mState.getFunction(func_name);
        return f == null ? null : new XSGLuaFunction(f);
    }
}
