/*
 * Exposes UEHero3D to Lua via SLua: a constructor, methods for sizing, drawing, showing a
 * resource, events, layer changes and disposal, and camera, heroObject and actorObject as
 * read-write properties. Each wrapper takes self from stack slot 1 and its arguments from the
 * later slots, calls the C# member, and returns the count of values it pushed. Exceptions become
 * Lua errors with their text. reg ties everything to the type's full name with UEImageBoxEx as the
 * parent.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
using CommonUI.Editor.UI;

public class Lua_CommonUI_Editor_UI_UEHero3D : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Takes no Lua arguments; the new instance is pushed as a plain object and counted as
            // one result.
            UEHero3D hero = new UEHero3D();
            pushValue(l, (object)hero);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int setSize(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            float width;
            // Width and height come from slots 2 and 3 as floats, and nothing is returned to Lua.
            checkType(l, 2, out width);
            float height;
            checkType(l, 3, out height);
            self.setSize(width, height);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Visit(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            CommonUI.Display.Graphics graphics;
            // Fully qualified so it cannot be confused with UnityEngine.Graphics, which the
            // UnityEngine using directive also brings into scope.
            checkType<CommonUI.Display.Graphics>(l, 2, out graphics);
            self.Visit(graphics);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Show(IntPtr l)
    {
        try
        {
            // lua_gettop counts self too, so a call with two real arguments gives 3 and one with
            // three gives 4.
            int argc = LuaDLL.lua_gettop(l);
            // Example: hero:Show(dir, 2.5) reaches here and forwards only a height.
            if (argc == 3)
            {
                UEHero3D self = (UEHero3D)checkSelf(l);
                string resDir;
                checkType(l, 2, out resDir);
                float height;
                checkType(l, 3, out height);
                self.Show(resDir, height);
                return 0;
            }
            // Example: hero:Show(dir, 1, 2.5) takes this branch with width 1 and height 2.5.
            if (argc == 4)
            {
                UEHero3D self = (UEHero3D)checkSelf(l);
                string resDir;
                checkType(l, 2, out resDir);
                float width;
                checkType(l, 3, out width);
                float height;
                checkType(l, 4, out height);
                self.Show(resDir, width, height);
                return 0;
            }
            // Any other count, such as a call with only a directory, matches neither overload and
            // is reported as an error.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int AppendEvents(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            // Takes no arguments beyond self and returns nothing to Lua.
            self.AppendEvents();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            self.Dispose();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int changeLayer(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            GameObject go;
            // The target object comes from slot 2, and the layer number comes from slot 3 as an
            // int.
            checkType<GameObject>(l, 2, out go);
            int layer;
            checkType(l, 3, out layer);
            self.changeLayer(go, layer);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_camera(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            // The camera goes back to Lua typed as a UnityEngine.Object, as one result.
            pushValue(l, (UnityEngine.Object)self.camera);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_camera(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            Camera value;
            // The setter takes a Camera from slot 2 and assigns it directly, with no other checks
            // here.
            checkType<Camera>(l, 2, out value);
            self.camera = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_heroObject(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            // Same pattern as get_camera, applied to the hero GameObject.
            pushValue(l, (UnityEngine.Object)self.heroObject);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_heroObject(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            GameObject value;
            // Slot 2 must hold a GameObject, which replaces heroObject.
            checkType<GameObject>(l, 2, out value);
            self.heroObject = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_actorObject(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            pushValue(l, (UnityEngine.Object)self.actorObject);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_actorObject(IntPtr l)
    {
        try
        {
            UEHero3D self = (UEHero3D)checkSelf(l);
            GameObject value;
            checkType<GameObject>(l, 2, out value);
            // actorObject follows the same getter and setter pattern as heroObject.
            self.actorObject = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.Editor.UI.UEHero3D");
        addMember(l, setSize);
        addMember(l, Visit);
        addMember(l, Show);
        addMember(l, AppendEvents);
        addMember(l, Dispose);
        addMember(l, changeLayer);
        // Each property registration pairs a getter with a setter, so Lua reads and writes
        // hero.camera like a field.
        addMember(l, "camera", get_camera, set_camera, true);
        addMember(l, "heroObject", get_heroObject, set_heroObject, true);
        addMember(l, "actorObject", get_actorObject, set_actorObject, true);
        // Naming UEImageBoxEx as the parent type chains this metatable to that type's bindings.
        createTypeMetatable(l, constructor, typeof(UEHero3D), typeof(UEImageBoxEx));
    }
}
