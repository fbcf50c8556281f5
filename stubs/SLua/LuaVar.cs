// Stands in for SLua's LuaVar, LuaFunction and LuaTable: C# handles to Lua values, each a
// reference in the Lua registry.
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;

namespace SLua
{
    public class LuaVar : IDisposable
    {
        internal LuaState state;
        internal int valueref;

        internal LuaVar(LuaState state, int valueref)
        {
            this.state = state;
            this.valueref = valueref;
        }

        ~LuaVar()
        {
            // Lua is not thread-safe: the state drops the reference on its own thread later.
            if (valueref != 0 && state != null)
                state.deferUnref(valueref);
        }

        public void Dispose()
        {
            if (valueref != 0 && state.lua != null)
                state.lua.Unref(LuaRegistry.Index, valueref);
            valueref = 0;
            GC.SuppressFinalize(this);
        }

        internal void push(Lua L)
        {
            if (state.lua == null || valueref == 0)
                throw new ObjectDisposedException(GetType().Name);
            if (LuaState.get(L.Handle) != state)
                throw new InvalidOperationException("Lua value belongs to another state");
            L.RawGetInteger(LuaRegistry.Index, valueref);
        }
    }

    public class LuaFunction : LuaVar
    {
        internal LuaFunction(LuaState state, int valueref) : base(state, valueref)
        {
        }

        // Calls the function; returns nothing as null, one result as itself, more as object[].
        // A Lua error becomes an exception.
        public object call(params object[] args)
        {
            return call(args, -1);
        }

        // For delegates: the first result only.
        internal object callFirst(object[] args)
        {
            return call(args, 1);
        }

        object call(object[] args, int nresults)
        {
            Lua L = state.main;
            int n = args == null ? 0 : args.Length;
            L.CheckStack(n + 4);
            int top = L.GetTop();
            state.pushTraceback();
            push(L);
            for (int i = 0; i < n; i++)
                LuaObject.pushValue(L.Handle, args[i]);
            return state.pcall(top, n, nresults);
        }

        // Calls the function and drops its results.
        public void vcall(params object[] args)
        {
            call(args);
        }
    }

    public class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        internal LuaTable(LuaState state, int valueref) : base(state, valueref)
        {
        }

        // t[key], through metatables (so members found via __index are seen).
        public object this[string key]
        {
            get { return state.getIndex(this, key); }
            set { state.setIndex(this, key, value); }
        }

        public object this[int index]
        {
            get { return state.getIndex(this, index); }
            set { state.setIndex(this, index, value); }
        }

        // The raw length (#t without __len).
        public int length
        {
            get
            {
                Lua L = state.main;
                push(L);
                int n = (int)L.RawLen(-1);
                L.Pop(1);
                return n;
            }
        }

        // A snapshot of the raw pairs (next order: the array part first).
        public IEnumerator<TablePair> GetEnumerator()
        {
            Lua L = state.main;
            List<TablePair> pairs = new List<TablePair>();
            push(L);
            L.PushNil();
            while (L.Next(-2))
            {
                pairs.Add(new TablePair { key = LuaObject.toObject(L, -2), value = LuaObject.toObject(L, -1) });
                L.Pop(1);
            }
            L.Pop(1);
            return pairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
