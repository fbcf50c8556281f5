using System;
using System.Reflection;
using LuaInterface;
using SLua;

/// <summary>
/// The plain registration of a wrapped type that has no generated wrapper: its type table under
/// its Lua name, and its metatable with its base type as parent (an enum gets its named values
/// instead). The type is found by name, so a registration stands for a type the client does not
/// declare too; then only the empty type table is made.
/// </summary>
public static class LuaTypeRegistration
{
    public static void reg(IntPtr l, string name)
    {
        Type t = findType(name);
        if (t != null && t.IsEnum)
        {
            LuaObject.getEnumTable(l, name);
            foreach (object v in Enum.GetValues(t))
            {
                LuaObject.addMember(l, Convert.ToInt32(v), Enum.GetName(t, v));
            }
            LuaDLL.lua_pop(l, 1);
            return;
        }
        LuaObject.getTypeTable(l, name);
        if (t == null)
        {
            LuaDLL.lua_pop(l, 1);
            return;
        }
        Type parent = t.BaseType;
        if (parent == typeof(object) || parent == typeof(ValueType))
        {
            parent = null;
        }
        LuaObject.createTypeMetatable(l, null, t, parent);
    }

    /// <summary>
    /// The type with the dotted Lua name (a nested type's dots read as '+'), looked up in this
    /// assembly and the ones it references; null when there is none.
    /// </summary>
    public static Type findType(string name)
    {
        Assembly self = typeof(LuaTypeRegistration).Assembly;
        foreach (string clrName in clrNames(name))
        {
            Type t = self.GetType(clrName);
            if (t != null)
            {
                return t;
            }
            foreach (AssemblyName a in self.GetReferencedAssemblies())
            {
                t = Assembly.Load(a).GetType(clrName);
                if (t != null)
                {
                    return t;
                }
            }
        }
        return null;
    }

    // "A.B.C", then "A.B+C", then "A+B+C".
    static string[] clrNames(string name)
    {
        string[] parts = name.Split('.');
        string[] names = new string[parts.Length];
        for (int nested = 0; nested < parts.Length; nested++)
        {
            int ns = parts.Length - nested;
            names[nested] = string.Join(".", parts, 0, ns) + (nested > 0 ? "+" + string.Join("+", parts, ns, nested) : "");
        }
        return names;
    }
}
