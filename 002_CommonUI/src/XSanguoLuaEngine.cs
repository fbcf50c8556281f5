using System;
using System.IO;
using GardeVanCommon.Lua;
using SLua;

/// <summary>
/// The client's Lua engine: one SLua state with every binder registered, reading its scripts
/// from the lua folder that ships beside the client.
/// </summary>
public class XSanguoLuaEngine
{
    /// <summary>The module Launch requires: lua/main.lua.</summary>
    public const string MainScript = "main";

    /// <summary>
    /// The folder require reads from: require "script.X.Y" loads ScriptRoot/script/X/Y.lua.
    /// </summary>
    public static string ScriptRoot = Path.Combine(AppContext.BaseDirectory, "lua");

    private static XSanguoLuaEngine mInstance;

    public static XSanguoLuaEngine Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new XSanguoLuaEngine();
            }
            return mInstance;
        }
    }

    private LuaSvr mSvr;

    /// <summary>The current Lua state; null before the first Init.</summary>
    public static LuaState Lua
    {
        get { return Instance.mSvr == null ? null : Instance.mSvr.luaState; }
    }

    /// <summary>
    /// Starts a fresh state (closing the previous one) and runs every binder. The battle's
    /// script factory is made once, on the first Init.
    /// </summary>
    public void Init()
    {
        if (mSvr != null)
        {
            mSvr.luaState.Dispose();
        }
        mSvr = new LuaSvr();
        mSvr.luaState.loaderDelegate = LoadScript;
        mSvr.init();
        if (!(LuaFactory.Instance is XSGLuaFactory))
        {
            new XSGLuaFactory().Init();
        }
    }

    /// <summary>Runs the main script.</summary>
    public void Launch()
    {
        mSvr.start(MainScript);
    }

    /// <summary>The bytes of the script for a dotted module name, or null when there is none.</summary>
    public static byte[] LoadScript(string name)
    {
        string path = Path.Combine(ScriptRoot, name.Replace('.', Path.DirectorySeparatorChar) + ".lua");
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }
}
