using GardeVanCommon.Lua;
using SLua;

/// <summary>
/// A Lua function for the battle code: one result comes back as itself (numbers as double),
/// several as object[], none as null; a Lua error throws.
/// </summary>
public class XSGLuaFunction : ILuaFunction
{
    private LuaFunction mFunction;

    public XSGLuaFunction(LuaFunction function)
    {
        mFunction = function;
    }

    public object Call(params object[] args)
    {
        return mFunction.call(args);
    }
}
