namespace GardeVanCommon.Lua
{
    /// <summary>
    /// Lua调用之后，返回LuaFunction
    /// </summary>
    public interface ILuaFunction
    {
        /// <summary>
        /// 调用function，返回执行结果。
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        object Call(params object[] args);
    }
}
