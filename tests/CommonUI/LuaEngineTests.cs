using System;
using System.IO;
using System.Linq;
using System.Reflection;
using LuaInterface;
using SLua;
using Xunit;

namespace Tests.CommonUI
{
    // Starts the client's Lua engine on a script folder of the test's own.
    public static class LuaEngine
    {
        public static readonly string ShippedRoot = Path.Combine(AppContext.BaseDirectory, "lua");

        // A fresh folder with the shipped scripts and the given ones (module name, source).
        public static string Root(params string[] scripts)
        {
            string dir = Path.Combine(Path.GetTempPath(), "client-tests", Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(ShippedRoot, "*.lua", SearchOption.AllDirectories))
            {
                TestEnv.Write(Path.Combine(dir, Path.GetRelativePath(ShippedRoot, file)), File.ReadAllText(file));
            }
            for (int i = 0; i < scripts.Length; i += 2)
            {
                TestEnv.Write(Path.Combine(dir, scripts[i].Replace('.', '/') + ".lua"), scripts[i + 1]);
            }
            return dir;
        }

        // As StateLogin.OnEnter does.
        public static LuaState Start(string root)
        {
            XSanguoLuaEngine.ScriptRoot = root;
            XSanguoLuaEngine.Instance.Init();
            StaticDatabase.registerLua();
            XSanguoLuaEngine.Instance.Launch();
            return XSanguoLuaEngine.Lua;
        }
    }

    // Init sets the plug-in's LuaFactory.Instance, global state of 003.
    [Collection("GardeVan")]
    public class LuaEngineTests
    {
        // The engine starts as StateLogin starts it, with the shipped main script.
        [Fact]
        public void StartsLikeStateLoginWithBindingsAndMainScript()
        {
            LuaState lua = LuaEngine.Start(LuaEngine.ShippedRoot);
            Assert.Equal("7|abc", lua.doString("return string.format('%d|%s', math.floor(7.5), ('cba'):reverse())"));
            Assert.IsType<LuaTable>(lua["DataManager"]);
            // BindUnity ran: its wrapper constructs, and its plain registrations stand.
            Assert.IsType<UnityEngine.WaitForSeconds>(lua.doString("return UnityEngine.WaitForSeconds(0.5)"));
            Assert.Equal(true, lua.doString("return type(UnityEngine.Camera) == 'table'"));
            Assert.IsType<XSGLuaFactory>(global::GardeVanCommon.Lua.LuaFactory.Instance);
        }

        // require "script.X.Y" reads script/X/Y.lua under the root, once.
        [Fact]
        public void RequireReadsScriptFolderOnce()
        {
            string root = LuaEngine.Root("script.State.Demo", "count = (count or 0) + 1\nreturn { name = 'demo' }");
            LuaState lua = LuaEngine.Start(root);
            Assert.Equal("demo", lua.doString("return require('script.State.Demo').name"));
            lua.doString("require 'script.State.Demo'");
            Assert.Equal(1.0, lua["count"]);
            var e = Assert.Throws<Exception>(() => lua.doString("require 'script.State.Missing'"));
            Assert.Contains("script.State.Missing", e.Message);
        }

        // Entering StateLogin again starts a fresh state; the old one's handles are dead.
        [Fact]
        public void InitAgainStartsFreshState()
        {
            LuaState first = LuaEngine.Start(LuaEngine.Root());
            first.doString("leftover = 1; function f() return 1 end");
            LuaFunction f = first.getFunction("f");
            LuaState second = LuaEngine.Start(LuaEngine.Root());
            Assert.NotSame(first, second);
            Assert.Null(second["leftover"]);
            Assert.Throws<ObjectDisposedException>(() => f.call());
        }

        // Every plain registration of BindUnity and BindCustom names a type table; those whose
        // type is loaded get its metatable, an enum its values.
        [Fact]
        public void PlainRegistrationsMakeTypeTablesAndParents()
        {
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            Lua_GameSession.reg(lua.L);
            Lua_CommonAI_Zone_TemplateManager.reg(lua.L);
            Assert.Equal(true, lua.doString("return type(GameSession) == 'table' and type(CommonAI.Zone.TemplateManager) == 'table'"));
            // An object of a plainly registered type gets that type's metatable.
            lua["go"] = new UnityEngine.GameObject("probe");
            Assert.Equal("UnityEngine.GameObject", lua.doString("return getmetatable(go).__name"));
            Assert.Equal((double)(int)UnityEngine.RuntimePlatform.Android, lua.doString("return UnityEngine.RuntimePlatform.Android"));
        }
   
        // Every wrapper in the build registers in one state and leaves the stack as it found it;
        // a game class's wrapper then serves scripts.
        [Fact]
        public void EveryWrapperInTheBuildRegisters()
        {
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            MethodInfo[] regs = typeof(XSanguoLuaEngine).Assembly.GetTypes()
                .Where(t => t.Name.StartsWith("Lua_"))
                .Select(t => t.GetMethod("reg", new[] { typeof(IntPtr) }))
                .Where(m => m != null).ToArray();
            Assert.True(regs.Length >= 200, regs.Length + " wrappers");
            foreach (MethodInfo m in regs)
            {
                m.Invoke(null, new object[] { lua.L });
                Assert.True(LuaDLL.lua_gettop(lua.L) == 0, m.DeclaringType.Name + " left the stack unbalanced");
            }
            var detail = (FormationDetail)lua.doString("local d = FormationDetail(); d.roleName = 'Liu Bei'; return d");
            Assert.Equal("Liu Bei", detail.roleName);
        }
    }
}
