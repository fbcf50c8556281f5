namespace GardeVanCommon.Lua
{
    /// <summary>
    /// lua 虚拟栈接口
    /// </summary>
    public interface ILuaState
    {
        /// <summary>
        /// Looks up a global Lua function by name.
        /// </summary>
        ILuaFunction GetFunction(string func_name);
    }
}
