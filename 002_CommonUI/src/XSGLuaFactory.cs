using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GardeVanCommon.Lua;
using SLua;

/// <summary>
/// The battle's script factory on SLua: one Lua state, with every binder and the battle types'
/// wrappers registered, where each script runs once. Load("5012") runs Root/5012.lua.
/// </summary>
public class XSGLuaFactory : LuaFactory
{
    /// <summary>The folder of the battle scripts.</summary>
    public string Root = Path.Combine(XSanguoLuaEngine.ScriptRoot, "skill");

    private LuaSvr mSvr;
    private Dictionary<string, XSGLuaState> mLoaded = new Dictionary<string, XSGLuaState>();

    public override void Init()
    {
        if (mSvr != null)
        {
            mSvr.luaState.Dispose();
        }
        mLoaded.Clear();
        mSvr = new LuaSvr();
        mSvr.init();
        IntPtr l = mSvr.luaState.L;
        // The wrappers that no binder names.
        Lua_CommonAI_Zone_Instance_InstanceZoneObject.reg(l);
        Lua_CommonAI_Zone_Instance_InstanceUnit.reg(l);
        Lua_CommonAI_Zone_LaunchSkill.reg(l);
        Lua_CommonAI_Zone_LaunchSpell.reg(l);
        Lua_CommonAI_Zone_SkillTemplate.reg(l);
        Lua_CommonAI_Zone_UnitTriggers_OnDamageHpChanged.reg(l);
        Lua_CommonAI_Zone_UnitTriggers_OnDamageHpPctChanged.reg(l);
        Lua_CommonLang_BitSet64.reg(l);
        Lua_GardeVanCommon_Plugin_GardeVanAttackProperties_GardeVanAttackPropType.reg(l);
        Lua_GardeVanCommon_Plugin_GardeVanBuffProperties.reg(l);
        Lua_GardeVanCommon_Plugin_GardeVanBuffProperties_XSGTriggerType.reg(l);
        Lua_GardeVanCommon_Plugin_GardeVanSpellProperties.reg(l);
        Lua_GardeVanCommon_Plugin_GardeVanVirtualUnit.reg(l);
        Lua_GardeVanCommon_Plugin_XSGLuaSkillData.reg(l);
        Lua_GardeVanCommon_Plugin_XSGValidatePropertyEvent_BaseProperty.reg(l);
        Lua_GardeVanCommon_Zone_GardeVanHateSystem.reg(l);
        Lua_GardeVanCommon_Zone_GardeVanUnit_StateGuard.reg(l);
        Lua_XTimer.reg(l);
    }

    /// <summary>The script by name, run on its first load; null when there is no such file.</summary>
    public override ILuaState Load(string filename)
    {
        XSGLuaState state;
        if (mLoaded.TryGetValue(filename, out state))
        {
            return state;
        }
        string path = Path.Combine(Root, filename + ".lua");
        if (!File.Exists(path))
        {
            return null;
        }
        mSvr.luaState.doString(File.ReadAllText(path, Encoding.UTF8), "@" + filename);
        state = new XSGLuaState(mSvr.luaState);
        mLoaded[filename] = state;
        return state;
    }
}
