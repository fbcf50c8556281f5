// Stands in for SLua's LuaState and LuaSvr: a Lua 5.4 state (KeraLua) with the standard
// libraries, a require hook, global access, and the run of every [LuaBinder] class's Bind.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using KeraLua;

namespace SLua
{
    public class LuaState : IDisposable
    {
        // Returns the bytes of a module for require(name), or null when there is none.
        public delegate byte[] LoaderDelegate(string fn);
        public LoaderDelegate loaderDelegate;

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        internal Lua lua;
        readonly ConcurrentQueue<int> unrefs = new ConcurrentQueue<int>();
        // Delegates made from Lua functions, by delegate type and function identity, so that
        // removing a handler finds the one that was added.
        internal readonly Dictionary<(Type, IntPtr), Delegate> delegates = new Dictionary<(Type, IntPtr), Delegate>();

        public LuaState()
        {
            lua = new Lua(true);
            lock (states)
                states[lua.Handle] = this;
            LuaCore.init(lua);
        }

        // The native state pointer, for the wrappers' reg(IntPtr) and binders' Bind(IntPtr).
        public IntPtr L
        {
            get { return lua.Handle; }
        }

        internal Lua main
        {
            get
            {
                if (lua == null)
                    throw new ObjectDisposedException("LuaState");
                flushUnrefs();
                return lua;
            }
        }

        // The LuaState of a state or coroutine pointer.
        public static LuaState get(IntPtr l)
        {
            IntPtr m = Lua.FromIntPtr(l).MainThread.Handle;
            lock (states)
            {
                LuaState s;
                return states.TryGetValue(m, out s) ? s : null;
            }
        }

        // Runs a chunk; returns its results as LuaFunction.call does. Errors throw.
        public object doString(string str, string chunkname = "chunk")
        {
            Lua L = main;
            int top = L.GetTop();
            pushTraceback();
            if (L.LoadBuffer(Encoding.UTF8.GetBytes(str), chunkname) != LuaStatus.OK)
            {
                string msg = LuaCore.toString(L, -1);
                L.SetTop(top);
                throw new Exception(msg);
            }
            return pcall(top, 0);
        }

        // A global by dotted path, e.g. "BubbleTips.ShowText".
        public object this[string path]
        {
            get
            {
                Lua L = main;
                LuaCore.pushString(L, path);
                LuaCore.callHelper(L, "getpath", 1, 1);
                object o = LuaObject.toObject(L, -1);
                L.Pop(1);
                return o;
            }
            set
            {
                Lua L = main;
                LuaCore.pushString(L, path);
                LuaObject.pushValue(L.Handle, value);
                LuaCore.callHelper(L, "setpath", 2, 0);
            }
        }

        public LuaFunction getFunction(string key)
        {
            return this[key] as LuaFunction;
        }

        public LuaTable getTable(string key)
        {
            return this[key] as LuaTable;
        }

        public void Dispose()
        {
            if (lua == null)
                return;
            lock (states)
                states.Remove(lua.Handle);
            lua.Close();
            lua = null;
        }

        internal void pushTraceback()
        {
            lua.GetField(LuaRegistry.Index, "slua.H");
            lua.GetField(-1, "traceback");
            lua.Remove(-2);
        }

        // With the traceback at top+1 and a function and nargs above it: calls it, returns
        // its results and restores the stack.
        internal object pcall(int top, int nargs, int nresults = -1)
        {
            Lua L = lua;
            if (L.PCall(nargs, nresults, top + 1) != LuaStatus.OK)
            {
                string msg = LuaCore.toString(L, -1);
                L.SetTop(top);
                throw new Exception(msg);
            }
            int n = L.GetTop() - top - 1;
            object r = null;
            if (n == 1)
                r = LuaObject.toObject(L, top + 2);
            else if (n > 1)
            {
                object[] rs = new object[n];
                for (int i = 0; i < n; i++)
                    rs[i] = LuaObject.toObject(L, top + 2 + i);
                r = rs;
            }
            L.SetTop(top);
            return r;
        }

        internal object getIndex(LuaTable t, object key)
        {
            Lua L = main;
            t.push(L);
            LuaObject.pushValue(L.Handle, key);
            LuaCore.callHelper(L, "index", 2, 1);
            object o = LuaObject.toObject(L, -1);
            L.Pop(1);
            return o;
        }

        internal void setIndex(LuaTable t, object key, object value)
        {
            Lua L = main;
            t.push(L);
            LuaObject.pushValue(L.Handle, key);
            LuaObject.pushValue(L.Handle, value);
            LuaCore.callHelper(L, "setindex", 3, 0);
        }

        internal void deferUnref(int r)
        {
            unrefs.Enqueue(r);
        }

        void flushUnrefs()
        {
            int r;
            while (unrefs.TryDequeue(out r))
                lua.Unref(LuaRegistry.Index, r);
        }
    }

    public class LuaSvr
    {
        public LuaState luaState;

        public LuaSvr()
        {
            luaState = new LuaState();
        }

        // Registers the bindings: every [LuaBinder(n)] class's static Bind(IntPtr), by n.
        public void init()
        {
            // SLua's init takes a per-step progress callback and a completion callback and reports
            // through them while binding. This one takes no callbacks and runs every Bind at once,
            // before it returns.
            bind(luaState.L);
        }

        // Runs require(main) and returns the module.
        public object start(string main)
        {
            // SLua's start runs the file through doFile, then calls the global function main and
            // returns its result. This stub only returns what require(main) gives and never calls
            // a main function.
            return luaState.getFunction("require").call(main);
        }

        static void bind(IntPtr l)
        {
            List<(int order, Type type)> binders = new List<(int, Type)>();
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic)
                    continue;
                string name = asm.GetName().Name;
                if (name.StartsWith("System") || name.StartsWith("Microsoft") || name == "KeraLua")
                    continue;
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (Type t in types)
                {
                    LuaBinderAttribute a = t.GetCustomAttribute<LuaBinderAttribute>(false);
                    if (a != null)
                        binders.Add((a.order, t));
                }
            }
            foreach (var b in binders.OrderBy(x => x.order).ThenBy(x => x.type.FullName))
            {
                MethodInfo m = b.type.GetMethod("Bind", BindingFlags.Public | BindingFlags.Static);
                if (m == null)
                    continue;
                try
                {
                    m.Invoke(null, new object[] { l });
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }
}
