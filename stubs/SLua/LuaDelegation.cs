// Stands in for SLua.LuaDelegation: turns a Lua function into a C# delegate of the type a
// wrapper asks for, and tells event setters how the script assigned it.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;

namespace SLua
{
    public static class LuaDelegation
    {
        // Compiled makers, one per delegate type: fn => (args) => fn.callFirst(args).
        static readonly ConcurrentDictionary<Type, Func<LuaFunction, Delegate>> makers = new ConcurrentDictionary<Type, Func<LuaFunction, Delegate>>();

        // Reads the value at p. Returns 0 to assign (a function, a delegate userdata or nil),
        // 1 to add ({"+=", f}) and 2 to remove ({"-=", f}).
        public static int checkDelegate<T>(IntPtr l, int p, out T ua)
        {
            Lua L = LuaCore.get(l);
            int op = 0;
            LuaFunction fn;
            switch (L.Type(p))
            {
                case LuaType.None:
                case LuaType.Nil:
                    ua = default(T);
                    return 0;
                case LuaType.Function:
                    fn = (LuaFunction)LuaObject.toObject(L, p);
                    break;
                case LuaType.Table:
                    L.RawGetInteger(p, 1);
                    string s = LuaCore.toString(L, -1);
                    L.Pop(1);
                    if (s == "+=")
                        op = 1;
                    else if (s == "-=")
                        op = 2;
                    else
                        throw new ArgumentException("arg " + p + ": delegate table must be {\"+=\", f} or {\"-=\", f}");
                    L.RawGetInteger(p, 2);
                    fn = LuaObject.toObject(L, -1) as LuaFunction;
                    L.Pop(1);
                    if (fn == null)
                        throw new ArgumentException("arg " + p + ": delegate table holds no function");
                    break;
                case LuaType.UserData:
                    object o = LuaCore.objectAt(L, p);
                    if (o is T)
                    {
                        ua = (T)o;
                        return 0;
                    }
                    throw new ArgumentException("arg " + p + " expect " + typeof(T).Name);
                default:
                    throw new ArgumentException("arg " + p + " expect function, got " + L.TypeName(p));
            }
            ua = (T)(object)make(typeof(T), fn);
            return op;
        }

        // The delegate of type t for fn: the same one each time for the same Lua function.
        internal static Delegate make(Type t, LuaFunction fn)
        {
            Lua L = fn.state.main;
            fn.push(L);
            IntPtr id = L.ToPointer(-1);
            L.Pop(1);
            var key = (t, id);
            Delegate d;
            lock (fn.state.delegates)
            {
                if (fn.state.delegates.TryGetValue(key, out d))
                {
                    fn.Dispose();
                    return d;
                }
                d = makers.GetOrAdd(t, maker)(fn);
                fn.state.delegates[key] = d;
            }
            return d;
        }

        static Func<LuaFunction, Delegate> maker(Type t)
        {
            MethodInfo invoke = t.GetMethod("Invoke");
            ParameterInfo[] pis = invoke.GetParameters();
            ParameterExpression fn = Expression.Parameter(typeof(LuaFunction), "fn");
            ParameterExpression[] ps = pis.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            // a params array is handed to Lua as separate values
            bool spreadLast = pis.Length > 0 && pis[pis.Length - 1].IsDefined(typeof(ParamArrayAttribute));
            int fixedCount = spreadLast ? ps.Length - 1 : ps.Length;
            Expression args = Expression.NewArrayInit(typeof(object),
                ps.Take(fixedCount).Select(p => (Expression)Expression.Convert(p, typeof(object))));
            if (spreadLast)
                args = Expression.Call(typeof(LuaDelegation).GetMethod("spread", BindingFlags.NonPublic | BindingFlags.Static),
                    args, Expression.Convert(ps[ps.Length - 1], typeof(Array)));
            Expression body = Expression.Call(fn, typeof(LuaFunction).GetMethod("callFirst", BindingFlags.NonPublic | BindingFlags.Instance), args);
            if (invoke.ReturnType != typeof(void))
            {
                MethodInfo change = typeof(LuaObject).GetMethod("changeType", BindingFlags.NonPublic | BindingFlags.Static);
                body = Expression.Convert(Expression.Call(change, body, Expression.Constant(invoke.ReturnType, typeof(Type))), invoke.ReturnType);
            }
            LambdaExpression inner = Expression.Lambda(t, body, ps);
            return Expression.Lambda<Func<LuaFunction, Delegate>>(inner, fn).Compile();
        }

        static object[] spread(object[] head, Array rest)
        {
            if (rest == null)
                return head;
            object[] all = new object[head.Length + rest.Length];
            head.CopyTo(all, 0);
            rest.CopyTo(all, head.Length);
            return all;
        }
    }
}
