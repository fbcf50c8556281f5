/*
 * Drives C# types from Lua scripts through the SLua wrappers. XSGLuaFactory loads script files
 * from its root directory; each test writes a small script there, loads it, and reads its globals
 * back through a get function. Lua numbers return as doubles and objects as the C# instances
 * themselves, so casts recover them. XTimer callbacks registered from Lua only run when PlayerLoop
 * frames are advanced.
 */
using System;
using System.IO;
using System.Linq;
using CommonAI.Zone;
using CommonAI.Zone.UnitTriggers;
using CommonLang;
using GardeVanCommon.Plugin;
using SLua;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    // The battle factory is global state of the plug-in.
    [Collection("GardeVan")]
    public class LuaBindingTests
    {
        // Scripts construct C# objects, call members, use properties, enums and delegates,
        // and catch a C# exception with pcall.
        [Fact]
        public void LuaCallsCSharpThroughWrappers()
        {
            TestEnv.Reset();
            // SkillTemplate's blows are made by the plug-in's factory.
            TemplateManager.SetFactory(Tests.GardeVanCommon.World.Factory);
            var factory = new XSGLuaFactory { Root = LuaEngine.Root() };
            // Root is read back after Init because the scripts are written into that directory
            // before Load.
            factory.Init();
            string dir = factory.Root;
            File.WriteAllText(Path.Combine(dir, "probe.lua"), @"
bits = CommonLang.BitSet64(5)
bits:Set(1, true)
mask = bits.Mask
bits.Mask = 8
third = bits:Get(3)
skill = CommonAI.Zone.LaunchSkill()
skill.Priority = 4
template = CommonAI.Zone.SkillTemplate(12)
spell = CommonAI.Zone.LaunchSpell()
spell.PType = 1
trigger = CommonAI.Zone.UnitTriggers.OnDamageHpChanged()
trigger.OP = 4
magic = GardeVanCommon.Plugin.GardeVanAttackProperties.GardeVanAttackPropType.MAGIC
ok, err = pcall(bits.Set, bits, 64, true)
after = bits:Get(3)
fired = 0
timer = XTimer.Inst()
id = timer:Once(0.01, function() fired = fired + 1 end)
dropped = timer:Once(0.01, function() fired = fired + 100 end)
timer:Remove(dropped)
function get(name) return _G[name] end");
            // Load runs the whole script once, so every global it sets is ready for get.
            var get = factory.Load("probe").GetFunction("get");
            // mask reads 7: Mask starts at 5 and Set(1, true) adds bit 1, worth 2. Mask is then
            // set to 8, which has bit 3, so third is true.
            Assert.Equal(7.0, get.Call("mask"));
            Assert.Equal(true, get.Call("third"));
            Assert.Equal(8L, ((BitSet64)get.Call("bits")).Mask);
            Assert.Equal(4, ((LaunchSkill)get.Call("skill")).Priority);
            Assert.Equal(12, ((SkillTemplate)get.Call("template")).GetID());
            // The integers assigned in Lua convert to the asserted enum members, PType 1 and OP 4.
            Assert.Equal(LaunchSpell.PosType.POS_TYPE_FAN, ((LaunchSpell)get.Call("spell")).PType);
            Assert.Equal(NumericComparisonOP.LESS, ((OnDamageHpChanged)get.Call("trigger")).OP);
            Assert.Equal((double)GardeVanAttackProperties.GardeVanAttackPropType.MAGIC, get.Call("magic"));
            // Set with bit 64 throws ArgumentOutOfRangeException inside the wrapper. pcall turns
            // it into false and a message, and bit 3, set earlier, is left intact.
            Assert.Equal(false, get.Call("ok"));
            Assert.Contains("ArgumentOutOfRangeException", (string)get.Call("err"));
            Assert.Equal(true, get.Call("after"));
            // Frames are run so the 0.01 s one-shot can fire. The removed timer never adds 100, so
            // fired is exactly 1.
            PlayerLoop.RunFrames(3);
            Assert.Equal(1.0, get.Call("fired"));
        }

        // The client's state gets LuaEvent and LuaSupport from their wrappers (as BindCustom
        // will register them): events are made, handlers added with + and Add, removed, invoked.
        [Fact]
        public void LuaUsesLuaEventThroughItsWrapper()
        {
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            // Only these two wrappers are registered on this bare state, so the script sees
            // LuaEvent and LuaSupport without the factory.
            Lua_LuaEvent.reg(lua.L);
            Lua_LuaSupport.reg(lua.L);
            lua.doString(@"
log = {}
local function a(x) log[#log + 1] = 'a' .. tostring(x) end
local function b(x) log[#log + 1] = 'b' .. tostring(x) end
ev = LuaEvent()
local h = ev:Add(a)
local both = ev + b
both:Invoke('1')
ev:Invoke('2')
ev:Remove(h)
ev:Invoke('3')
local rest = both - b
rest:Invoke('4')
ok, err = pcall(ev.Invoke)
hasRun = type(LuaSupport.RunCoroutine) == 'function'");
            // Trace: both holds a and b, so 1 reaches both handlers. ev itself still holds only a
            // for 2. After Remove, 3 reaches no handler. both minus b leaves a for 4.
            Assert.Equal("a1,b1,a2,a4", lua.doString("return table.concat(log, ',')"));
            // Calling Invoke through pcall without the event as self fails instead of running
            // handlers.
            Assert.Equal(false, lua["ok"]);
            Assert.Equal(true, lua["hasRun"]);
        }

        // The enum tables the wrappers write by hand match the C# enums they stand for.
        [Fact]
        public void EnumWrappersMatchTheirEnums()
        {
            var factory = new XSGLuaFactory { Root = LuaEngine.Root() };
            factory.Init();
            File.WriteAllText(Path.Combine(factory.Root, "enums.lua"), "function get(path) local t = _G; for p in path:gmatch('[^.]+') do t = t[p] end return t end");
            var get = factory.Load("enums").GetFunction("get");
            foreach (Type t in new[] { typeof(GardeVanAttackProperties.GardeVanAttackPropType), typeof(GardeVanBuffProperties.XSGTriggerType), typeof(XSGValidatePropertyEvent.BaseProperty) })
            {
                // Nested enum types carry a plus sign in FullName, which becomes a dot to form the
                // Lua path.
                string path = t.FullName.Replace('+', '.');
                foreach (object v in Enum.GetValues(t))
                {
                    // Each member must come back as the same number under its own name, so a
                    // renamed or renumbered member fails here.
                    Assert.Equal(Convert.ToDouble(v), get.Call(path + "." + Enum.GetName(t, v)));
                }
            }
        }
    }
}
