using System.Collections;

namespace SLua
{
    /// <summary>
    /// C# calls into the client's Lua scripts: a class is the table that require returns, a
    /// module is a global table.
    /// </summary>
    public static class LuaSupport
    {
        /// <summary>Calls cls:method(args) on the class that require(classPath) returns.</summary>
        public static object CallLuaClassMethod(string classPath, string method, params object[] args)
        {
            LuaTable cls = requireClass(classPath);
            object[] all = new object[args.Length + 1];
            all[0] = cls;
            args.CopyTo(all, 1);
            return function(cls[method], classPath + ":" + method).call(all);
        }

        /// <summary>Calls cls.method(args), without the class as self.</summary>
        public static object CallLuaClassStaticMethod(string classPath, string method, params object[] args)
        {
            LuaTable cls = requireClass(classPath);
            return function(cls[method], classPath + "." + method).call(args);
        }

        /// <summary>Calls the function module.method of a global table.</summary>
        public static object CallLuaModuleMethod(string module, string method, params object[] args)
        {
            string path = module + "." + method;
            return function(XSanguoLuaEngine.Lua[path], path).call(args);
        }

        /// <summary>Requires a module, then reads a value by its global path, e.g. "GuideConstants.key".</summary>
        public static object CallLuaModuleArg(string module, string path)
        {
            XSanguoLuaEngine.Lua.getFunction("require").call(module);
            return XSanguoLuaEngine.Lua[path];
        }

        /// <summary>
        /// Runs a C# coroutine on the persistent XTimer object, then calls the Lua function (when
        /// given).
        /// </summary>
        public static void RunCoroutine(IEnumerator routine, LuaFunction onDone)
        {
            XTimer.Inst().StartCoroutine(run(routine, onDone));
        }

        static IEnumerator run(IEnumerator routine, LuaFunction onDone)
        {
            yield return routine;
            if (onDone != null)
            {
                onDone.call();
            }
        }

        static LuaTable requireClass(string classPath)
        {
            LuaTable cls = XSanguoLuaEngine.Lua.getFunction("require").call(classPath) as LuaTable;
            if (cls == null)
            {
                throw new System.Exception("Lua module " + classPath + " is not a class table");
            }
            return cls;
        }

        static LuaFunction function(object f, string name)
        {
            LuaFunction fn = f as LuaFunction;
            if (fn == null)
            {
                throw new System.Exception("Lua function " + name + " not found");
            }
            return fn;
        }
    }
}
