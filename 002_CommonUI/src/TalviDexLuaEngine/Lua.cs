namespace TalviDexLuaEngine
{
    /// <summary>
    /// Short calls into the client's Lua state.
    /// </summary>
    public static class Lua
    {
        public static object doString(string chunk)
        {
            return XSanguoLuaEngine.Lua.doString(chunk);
        }
    }
}
