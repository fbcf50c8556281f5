// Stands in for SLua.LuaObject, the base of the generated wrappers: reading arguments from the
// Lua stack, pushing results, and registering type tables and metatables.
using System;
using System.Text;
using KeraLua;
using LuaInterface;

namespace SLua
{
    public class LuaObject
    {
        // ---- registration ----

        // Opens the type table for name (a dotted path under _G); addMember fills it.
        public static void getTypeTable(IntPtr l, string name)
        {
            Lua L = LuaCore.get(l);
            LuaCore.pushString(L, name);
            LuaCore.callHelper(L, "newclass", 1, 1);
        }

        // Opens a table of named numbers; the caller pops it when done.
        public static void getEnumTable(IntPtr l, string name)
        {
            getTypeTable(l, name);
        }

        // A method under its C# name; a name ending in "_s" is static, on the type table.
        public static void addMember(IntPtr l, LuaCSFunction func)
        {
            string name = func.Method.Name;
            if (name.EndsWith("_s"))
                add(l, "s", name.Substring(0, name.Length - 2), func, null);
            else
                add(l, "m", name, func, null);
        }

        // A property: getter and setter (either may be null), instance or static.
        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            add(l, instance ? "p" : "sp", name, get, set);
        }

        // A named number (enum value or constant) on the type table.
        public static void addMember(IntPtr l, int v, string name)
        {
            Lua L = LuaCore.get(l);
            L.PushCopy(-1);
            L.PushString("v");
            LuaCore.pushString(L, name);
            L.PushInteger(v);
            L.PushNil();
            LuaCore.callHelper(L, "add", 5, 0);
        }

        static void add(IntPtr l, string kind, string name, LuaCSFunction a, LuaCSFunction b)
        {
            Lua L = LuaCore.get(l);
            L.PushCopy(-1);
            L.PushString(kind);
            LuaCore.pushString(L, name);
            pushFunctionOrNil(L, a);
            pushFunctionOrNil(L, b);
            LuaCore.callHelper(L, "add", 5, 0);
        }

        static void pushFunctionOrNil(Lua L, LuaCSFunction f)
        {
            if (f == null)
                L.PushNil();
            else
                LuaCore.pushFunction(L, f);
        }

        // Closes the type table: instance metatable for self, constructor as the table's __call.
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        // Same, with members the type lacks looked up on parent's registration.
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            Lua L = LuaCore.get(l);
            L.PushCopy(-1);
            pushFunctionOrNil(L, con);
            LuaCore.pushString(L, LuaCore.typeKey(self));
            LuaCore.pushString(L, parent == null ? null : LuaCore.typeKey(parent));
            LuaCore.callHelper(L, "finish", 4, 0);
            L.Pop(1);
        }

        // ---- reading arguments ----

        // The C# object at index 1 (the receiver of a colon call).
        public static object checkSelf(IntPtr l)
        {
            Lua L = LuaCore.get(l);
            object o = LuaCore.objectAt(L, 1);
            if (o == null)
                throw new Exception("arg 1 expect self, but get " + L.TypeName(1));
            return o;
        }

        /// <summary>
        /// A wrong argument throws a C# ArgumentException here (through checkInteger and argError).
        /// In SLua, checkType for integers calls luaL_checkinteger, which raises a Lua argument
        /// error instead.
        /// </summary>
        public static bool checkType(IntPtr l, int p, out int v) { v = unchecked((int)checkInteger(l, p)); return true; }
        public static bool checkType(IntPtr l, int p, out uint v) { v = unchecked((uint)checkInteger(l, p)); return true; }
        public static bool checkType(IntPtr l, int p, out short v) { v = unchecked((short)checkInteger(l, p)); return true; }
        public static bool checkType(IntPtr l, int p, out ushort v) { v = unchecked((ushort)checkInteger(l, p)); return true; }
        public static bool checkType(IntPtr l, int p, out byte v) { v = unchecked((byte)checkInteger(l, p)); return true; }
        public static bool checkType(IntPtr l, int p, out long v) { v = checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out float v) { v = (float)checkNumber(l, p); return true; }

        public static bool checkType(IntPtr l, int p, out bool v)
        {
            v = LuaCore.get(l).ToBoolean(p);
            return true;
        }

        // nil gives null; a number is turned into its text.
        public static bool checkType(IntPtr l, int p, out string v)
        {
            Lua L = LuaCore.get(l);
            LuaType t = L.Type(p);
            if (t == LuaType.Nil || t == LuaType.None)
                v = null;
            else if (t == LuaType.String || t == LuaType.Number)
                v = LuaCore.toString(L, p);
            else
                throw argError(L, p, "string");
            return true;
        }

        public static bool checkType(IntPtr l, int p, out LuaFunction v)
        {
            Lua L = LuaCore.get(l);
            LuaType t = L.Type(p);
            if (t != LuaType.Nil && t != LuaType.None && t != LuaType.Function)
                throw argError(L, p, "function");
            v = toObject(L, p) as LuaFunction;
            return true;
        }

        public static bool checkType(IntPtr l, int p, out LuaTable v)
        {
            Lua L = LuaCore.get(l);
            LuaType t = L.Type(p);
            if (t != LuaType.Nil && t != LuaType.None && t != LuaType.Table)
                throw argError(L, p, "table");
            v = toObject(L, p) as LuaTable;
            return true;
        }

        // Any other type: C# objects, enums, value types, arrays (also from Lua tables), delegates.
        public static bool checkType<T>(IntPtr l, int p, out T v)
        {
            v = (T)checkVar(LuaCore.get(l), p, typeof(T));
            return true;
        }

        public static bool checkEnum<T>(IntPtr l, int p, out T v)
        {
            Lua L = LuaCore.get(l);
            LuaType t = L.Type(p);
            if (t == LuaType.Nil || t == LuaType.None)
                v = default(T);
            else if (t == LuaType.Number)
                v = (T)Enum.ToObject(typeof(T), checkInteger(l, p));
            else
                v = (T)checkVar(L, p, typeof(T));
            return true;
        }

        // All values from p to the top, as one array.
        public static bool checkParams<T>(IntPtr l, int p, out T[] pars)
        {
            Lua L = LuaCore.get(l);
            int top = L.GetTop();
            pars = new T[Math.Max(0, top - p + 1)];
            for (int i = p; i <= top; i++)
                pars[i - p] = (T)checkVar(L, i, typeof(T));
            return true;
        }

        // True when the values from index from to total fit the types (a last array type also
        // takes any number of trailing values, as params).
        public static bool matchType(IntPtr l, int total, int from, params Type[] t)
        {
            Lua L = LuaCore.get(l);
            int n = t.Length;
            int argn = total - from + 1;
            if (argn == n && matchAll(L, from, t, n))
                return true;
            if (n > 0 && t[n - 1].IsArray && argn >= n - 1 && matchAll(L, from, t, n - 1))
            {
                Type e = t[n - 1].GetElementType();
                for (int i = from + n - 1; i <= total; i++)
                    if (!matchType(L, i, e))
                        return false;
                return true;
            }
            return false;
        }

        static bool matchAll(Lua L, int from, Type[] t, int n)
        {
            for (int i = 0; i < n; i++)
                if (!matchType(L, from + i, t[i]))
                    return false;
            return true;
        }

        static bool matchType(Lua L, int p, Type t)
        {
            if (t == typeof(object))
                return true;
            switch (L.Type(p))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !t.IsValueType;
                case LuaType.Number:
                    return (t.IsPrimitive && t != typeof(bool)) || t.IsEnum;
                case LuaType.String:
                    return t == typeof(string) || t == typeof(byte[]);
                case LuaType.Boolean:
                    return t == typeof(bool);
                case LuaType.Table:
                    return t == typeof(LuaTable) || t.IsArray;
                case LuaType.Function:
                    return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.UserData:
                    object o = LuaCore.objectAt(L, p);
                    return o != null && t.IsInstanceOfType(o);
            }
            return false;
        }

        // ---- pushing results ----

        // null as nil, numbers, strings, booleans, enums as numbers, Lua values as themselves,
        // anything else as userdata for the C# object.
        public static void pushValue(IntPtr l, object o)
        {
            Lua L = LuaCore.get(l);
            switch (o)
            {
                case null: L.PushNil(); break;
                case bool b: L.PushBoolean(b); break;
                case string s: LuaCore.pushString(L, s); break;
                case int i: L.PushInteger(i); break;
                case long i: L.PushInteger(i); break;
                case uint i: L.PushInteger(i); break;
                case short i: L.PushInteger(i); break;
                case ushort i: L.PushInteger(i); break;
                case byte i: L.PushInteger(i); break;
                case sbyte i: L.PushInteger(i); break;
                case char c: L.PushInteger(c); break;
                case ulong i: L.PushInteger(unchecked((long)i)); break;
                case float f: L.PushNumber(f); break;
                case double d: L.PushNumber(d); break;
                case decimal m: L.PushNumber((double)m); break;
                case Enum e: L.PushInteger(Convert.ToInt64(e)); break;
                case LuaVar v: v.push(L); break;
                default: LuaCore.pushObject(L, o); break;
            }
        }

        public static void pushEnum(IntPtr l, int e)
        {
            LuaCore.get(l).PushInteger(e);
        }

        // Writes a changed value-type receiver back into the userdata at index 1.
        public static void setBack(IntPtr l, object o)
        {
            LuaCore.replaceObject(LuaCore.get(l), 1, o);
        }

        // ---- conversions ----

        static long checkInteger(IntPtr l, int p)
        {
            Lua L = LuaCore.get(l);
            if (L.IsInteger(p))
                return L.ToInteger(p);
            if (!L.IsNumber(p))
                throw argError(L, p, "number");
            return unchecked((long)L.ToNumber(p));
        }

        static double checkNumber(IntPtr l, int p)
        {
            Lua L = LuaCore.get(l);
            if (!L.IsNumber(p))
                throw argError(L, p, "number");
            return L.ToNumber(p);
        }

        static Exception argError(Lua L, int p, string expected)
        {
            return new ArgumentException("arg " + p + " expect " + expected + ", got " + L.TypeName(p));
        }

        // The Lua value at i as a C# value: number as double, table as LuaTable, function as
        // LuaFunction, our userdata as its object.
        internal static object toObject(Lua L, int i)
        {
            switch (L.Type(i))
            {
                case LuaType.Boolean:
                    return L.ToBoolean(i);
                case LuaType.Number:
                    return L.ToNumber(i);
                case LuaType.String:
                    return LuaCore.toString(L, i);
                case LuaType.Table:
                    return new LuaTable(stateOf(L), ref_(L, i));
                case LuaType.Function:
                    return new LuaFunction(stateOf(L), ref_(L, i));
                case LuaType.UserData:
                    return LuaCore.objectAt(L, i);
                case LuaType.LightUserData:
                    return L.ToUserData(i);
            }
            return null;
        }

        static LuaState stateOf(Lua L)
        {
            LuaState s = LuaState.get(L.Handle);
            if (s == null)
                throw new Exception("Lua state not made by LuaState");
            return s;
        }

        static int ref_(Lua L, int i)
        {
            L.PushCopy(i);
            return L.Ref(LuaRegistry.Index);
        }

        // The value at p converted to t, or an error naming the argument.
        internal static object checkVar(Lua L, int p, Type t)
        {
            if (t == typeof(byte[]) && L.Type(p) == LuaType.String)
                return L.ToBuffer(p, false);
            object v = toObject(L, p);
            try
            {
                object r = changeType(v, t);
                if (v is LuaTable && r != v)
                    ((LuaTable)v).Dispose();
                return r;
            }
            catch (InvalidCastException)
            {
                throw argError(L, p, t.Name);
            }
        }

        // Converts a value that came from Lua to t.
        internal static object changeType(object v, Type t)
        {
            if (t == typeof(object))
                return v;
            if (v == null)
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v))
                return v;
            if (t.IsEnum && v is double)
                return Enum.ToObject(t, unchecked((long)(double)v));
            if (v is double d)
            {
                if (t == typeof(float) || t == typeof(double) || t == typeof(decimal))
                    return Convert.ChangeType(d, t);
                if (t.IsPrimitive && t != typeof(bool))
                    return Convert.ChangeType(unchecked((long)d), t);
                if (t == typeof(string))
                    return d == Math.Floor(d) && Math.Abs(d) < 1e15 ? ((long)d).ToString() : d.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            if (typeof(Delegate).IsAssignableFrom(t) && v is LuaFunction fn)
                return LuaDelegation.make(t, fn);
            if (t.IsArray && v is LuaTable tb)
            {
                Type e = t.GetElementType();
                int n = tb.length;
                Array a = Array.CreateInstance(e, n);
                for (int i = 0; i < n; i++)
                {
                    object x = tb[i + 1];
                    a.SetValue(changeType(x, e), i);
                }
                return a;
            }
            if (t == typeof(byte[]) && v is string s)
                return Encoding.UTF8.GetBytes(s);
            throw new InvalidCastException("cannot convert " + v.GetType().Name + " to " + t.Name);
        }
    }
}
