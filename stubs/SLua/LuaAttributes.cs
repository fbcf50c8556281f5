// Stands in for SLua's attributes: CustomLuaClass (marks a class for binding) and LuaBinder
// (marks a binder class whose static Bind(IntPtr) LuaSvr runs, in order).
using System;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
    public class CustomLuaClassAttribute : Attribute
    {
    }
}

// Global, as the callers name it; `[LuaBinder(n)]` inside namespace SLua finds it too.
[AttributeUsage(AttributeTargets.Class)]
public class LuaBinderAttribute : Attribute
{
    public int order;

    public LuaBinderAttribute(int order)
    {
        this.order = order;
    }
}
