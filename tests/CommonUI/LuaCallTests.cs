/*
 * Calls into Lua from C#: running chunks, calling functions, and reading and writing tables. It
 * also covers LuaSupport's class, module and coroutine helpers, and LuaEvent's add, remove and
 * operator forms. Each test starts its own state with LuaEngine.Start. Root takes pairs of module
 * name and source, used here for the Config and GuideConstants chunks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SLua;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class LuaCallTests
    {
        /// <summary>
        /// A module that returns a class table. GetAllConfig is defined with a colon, so its first
        /// entry shows whether self was passed; Count is a plain function.
        /// </summary>
        const string Config = @"
local Config = {}
function Config:GetAllConfig(kind) return { self == Config and 'self' or 'noself', kind, 'c' } end
function Config.Count(a, b) return a + b end
return Config";

        /// <summary>
        /// Sets a global table instead of returning one, so its values are reached by a dotted
        /// path.
        /// </summary>
        const string Constants = "GuideConstants = { repeatStoryWhenFailed = true, FIRST = 7 }";

        // C# runs chunks, calls functions and reads tables of the engine's state.
        [Fact]
        public void CSharpCallsLua()
        {
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            lua.doString("function add(a, b) return a + b, a * b end; t = { 10, 20, 30, name = 'x' }");
            // call returns every Lua result, as doubles in an object array; vcall discards them.
            Assert.Equal(new object[] { 5.0, 6.0 }, (object[])lua.getFunction("add").call(2, 3));
            lua.getFunction("add").vcall(1, 1);
            Assert.Equal("x", lua.doString("return t.name"));

            LuaTable t = lua.getTable("t");
            Assert.Equal(20.0, t[2]);
            Assert.Equal("x", t["name"]);
            // length counts only the array part, 3. ToList also yields the name key, so after t[4]
            // is added it gives 5 pairs.
            Assert.Equal(3, t.length);
            t["name"] = "y";
            t[4] = 40;
            Assert.Equal("y|40", lua.doString("return t.name .. '|' .. t[4]"));
            List<LuaTable.TablePair> pairs = t.ToList();
            Assert.Equal(5, pairs.Count);
            // Filtering on double keys separates the array entries from the string key and sorts
            // them back into order.
            Assert.Equal(new object[] { 10.0, 20.0, 30.0, 40.0 }, pairs.Where(p => p.key is double).OrderBy(p => (double)p.key).Select(p => p.value));
        }

        // LuaSupport calls class methods (with and without self), module functions and values.
        [Fact]
        public void LuaSupportCallsClassesAndModules()
        {
            LuaState lua = LuaEngine.Start(LuaEngine.Root("script.Config.CommonConfig", Config,
                "script.State.StateGuide.GuideConstants", Constants));
            // The method receives Config as self and 1 as kind, so the table is self, 1, c.
            var all = (LuaTable)LuaSupport.CallLuaClassMethod("script.Config.CommonConfig", "GetAllConfig", 1);
            Assert.Equal(new object[] { "self", 1.0, "c" }, new[] { all[1], all[2], all[3] });
            Assert.Equal(5.0, LuaSupport.CallLuaClassStaticMethod("script.Config.CommonConfig", "Count", 2, 3));
            // Module values are read by their dotted path inside the module. The Lua boolean
            // prints as True once it is in C#.
            Assert.Equal("True", LuaSupport.CallLuaModuleArg("script.State.StateGuide.GuideConstants", "GuideConstants.repeatStoryWhenFailed").ToString());
            Assert.Equal(7, int.Parse(LuaSupport.CallLuaModuleArg("script.State.StateGuide.GuideConstants", "GuideConstants.FIRST").ToString()));

            lua.doString("GuideUtil = { need_guide = function(n) return n > 5 end }");
            Assert.True((bool)LuaSupport.CallLuaModuleMethod("GuideUtil", "need_guide", 7));
            // The global defined on the started state is visible through TalviDexLuaEngine.Lua, so
            // both refer to one state.
            Assert.Equal(true, TalviDexLuaEngine.Lua.doString("return GuideUtil.need_guide(6)"));
            // A missing function throws a plain Exception, and its message names the module and
            // the function.
            var e = Assert.Throws<Exception>(() => LuaSupport.CallLuaModuleMethod("GuideUtil", "btn_back"));
            Assert.Contains("GuideUtil.btn_back", e.Message);
        }

        // RunCoroutine runs the C# routine on the player loop, then calls back into Lua.
        [Fact]
        public void RunCoroutineCallsBackWhenDone()
        {
            TestEnv.Reset();
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            lua.doString("done = 0; function onDone() done = done + 1 end");
            LuaSupport.RunCoroutine(Wait(3), lua.getFunction("onDone"));
            // Wait(3) yields three times. After two frames the callback has not run; after five
            // frames in all it has run once.
            PlayerLoop.RunFrames(2);
            Assert.Equal(0.0, lua["done"]);
            PlayerLoop.RunFrames(3);
            Assert.Equal(1.0, lua["done"]);
            // A zero-frame routine with a null callback must finish without error.
            LuaSupport.RunCoroutine(Wait(0), null);
            PlayerLoop.RunFrames(2);
        }

        /// <summary>
        /// Yields null once per requested frame; with 0 frames it ends at once.
        /// </summary>
        static IEnumerator Wait(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                yield return null;
            }
        }

        // LuaEvent handlers are added, removed and invoked; + and - give new events.
        [Fact]
        public void LuaEventAddRemoveInvokeAndOperators()
        {
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            // a logs its argument count and first argument, and b logs its first argument, so the
            // log shows what each handler received.
            lua.doString("log = {}; function a(...) log[#log + 1] = 'a' .. select('#', ...) .. tostring((...)) end; function b(x) log[#log + 1] = 'b' .. tostring(x) end");
            var ev = new LuaEvent();
            LuaEvent.DelegateCallback ha = ev.Add(lua.getFunction("a"));
            ev.Add(lua.getFunction("b"));
            ev.Invoke(1, 2);
            ev.Remove(ha);
            ev.Invoke("z");
            LuaEvent.DelegateCallback hc = args => lua.doString("log[#log + 1] = 'c'");
            LuaEvent plus = ev + hc;
            ev.Invoke();
            plus.Invoke();
            (plus - hc).Invoke(3);
            new LuaEvent().Invoke();
            // Trace: 1,2 gives a21 and b1. With a removed, z gives bz. ev alone then gives bnil.
            // plus holds b and c, giving bnil and c. plus minus c with 3 gives b3. The empty event
            // logs nothing.
            Assert.Equal("a21,b1,bz,bnil,bnil,c,b3", lua.doString("return table.concat(log, ',')"));
        }
    }
}
