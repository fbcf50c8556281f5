// Stands in for LuaInterface (SLua's native Lua API layer): the C function delegate, the AOT
// callback attribute and the few LuaDLL calls the generated wrappers make.
using System;
using KeraLua;

namespace LuaInterface
{
    // A C# function callable from Lua: reads its arguments from the stack, returns the number of results.
    public delegate int LuaCSFunction(IntPtr luaState);

    // Marks a static method handed to native code (needed by AOT builds; a plain marker here).
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    public static class LuaDLL
    {
        // Does not longjmp: records the error, and the Lua-side trampoline that called
        // the C# function raises it once the function has returned.
        public static int luaL_error(IntPtr l, string message)
        {
            SLua.LuaCore.pendingError = message ?? "error";
            return 0;
        }

        public static int lua_gettop(IntPtr l)
        {
            return Lua.FromIntPtr(l).GetTop();
        }

        public static void lua_pop(IntPtr l, int n)
        {
            Lua.FromIntPtr(l).Pop(n);
        }
    }
}
