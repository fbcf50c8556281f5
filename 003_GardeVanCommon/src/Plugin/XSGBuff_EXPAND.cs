/*
 * Runs a buff's effects from a Lua script named by EffectValue. The script is loaded on first
 * access to LuaExtend and then kept. Each hook calls the function named by a prefix plus the key
 * that OnBuffBegin builds: OBB_ on begin, OBE_ on end, OH_ on hit and CD_ for damage. A missing
 * function is skipped, and exceptions are caught and logged inside each hook. OnBuffBegin must run
 * before the other hooks, since only it sets the key.
 */
using System;
using CommonAI.Zone.Instance.Formula;
using GardeVanCommon.Lua;

namespace GardeVanCommon.Plugin
{
    public class XSGBuff_EXPAND : XSGBuffBase
    {
        /// <summary>
        /// The key shared by all hooks. For EffectValue 1001 and EffectTimes 2 it becomes 1001_2,
        /// so the begin hook calls OBB_1001_2.
        /// </summary>
        private string name = string.Empty;

        private ILuaState mLuaExtend;
        public ILuaState LuaExtend
        {
            get
            {
                if (mLuaExtend == null)
                {
                    // Loaded once per buff object. If Load returns null, the getter tries again on
                    // each access.
                    mLuaExtend = LuaFactory.Instance.Load(mProp.EffectValue.ToString());
                }

                return mLuaExtend;
            }
        }

        public override void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            int eid = mProp.EffectValue;
            int stacktime = mProp.EffectTimes;
            this.name = eid.ToString() + "_" + stacktime.ToString();
            try
            {
                ILuaState luaEx = LuaExtend;
                // Returning here skips base.OnBuffBegin, so mSender is not set and the end hook
                // passes it unset as the sender.
                if (luaEx == null)
                {
                    return;
                }
                ILuaFunction fun = luaEx.GetFunction("OBB_" + name);
                if (fun != null)
                {
                    // The function is looked up a second time for the call, and its return value
                    // is not used.
                    object ret = luaEx.GetFunction("OBB_" + name).Call(unitVirtual, sender);
                    if (XSGLogger.LogEnable)
                    {
                        XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "OBB_" + name);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged even when LogEnable is off, and the base begin still runs
                // afterwards.
                XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "OBB_" + name + " 出错：" + e.ToString());
            }

            base.OnBuffBegin(unitVirtual, sender);
        }

        public override void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
            try
            {
                ILuaState luaEx = LuaExtend;
                if (luaEx == null)
                {
                    return;
                }
                ILuaFunction fun = luaEx.GetFunction("OBE_" + name);
                if (fun != null)
                {
                    // The end hook has no sender parameter, so the script gets the sender saved by
                    // the base begin.
                    object ret = luaEx.GetFunction("OBE_" + name).Call(unitVirtual, mSender);
                    if (XSGLogger.LogEnable)
                    {
                        XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "OBE_" + name);
                    }
                }
            }
            catch (Exception e)
            {
                XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "OBE_" + name + " 出错：" + e.ToString());
            }

            base.OnBuffEnd(unitVirtual);
        }

        /// <summary>
        /// Returns the script's number truncated to int, or 0 when there is no script, no function
        /// or an error.
        /// </summary>
        public override int OnHit(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            int ret = 0;
            try
            {
                ILuaState luaEx = LuaExtend;
                if (luaEx == null)
                {
                    return 0;
                }
                object luaRet = null;
                ILuaFunction fun = luaEx.GetFunction("OH_" + name);
                if (fun != null)
                {
                    luaRet = luaEx.GetFunction("OH_" + name).Call(hitter, attacker, source, this);
                    if (XSGLogger.LogEnable)
                    {
                        XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "OH_" + name);
                    }
                }

                if (luaRet != null)
                {
                    // The result is unboxed as double and truncated toward zero: 12.9 gives 12 and
                    // -3.7 gives -3. A non-double result throws and is caught, leaving 0.
                    ret = (int)(double)luaRet;
                }
            }
            catch (Exception e)
            {
                XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "OH_" + name + " 出错：" + e.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Passes damage through when there is no script, no function or a null result.
        /// </summary>
        public int CalDamage(int damage, GardeVanVirtualUnit attacker, GardeVanVirtualUnit hitter, AttackSource source)
        {
            int ret = damage;
            try
            {
                ILuaState luaEx = LuaExtend;
                if (luaEx == null)
                {
                    return ret;
                }
                object luaRet = null;
                ILuaFunction fun = luaEx.GetFunction("CD_" + name);
                if (fun != null)
                {
                    // The script receives hitter before attacker, the reverse of this method's own
                    // parameter order, followed by this buff object.
                    luaRet = luaEx.GetFunction("CD_" + name).Call(damage, hitter, attacker, source, this);
                    if (XSGLogger.LogEnable)
                    {
                        XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "CD_" + name);
                    }
                }

                if (luaRet != null)
                {
                    double temp = (double)luaRet;
                    // Truncated the same way as OnHit's result. If the unboxing throws, ret still
                    // holds the incoming damage, so a bad result leaves the damage unchanged.
                    ret = (int)temp;
                }
            }
            catch (Exception e)
            {
                XSGLogger.GetInstance().Log("buff调用LUA脚本 " + "CD_" + name + " 出错：" + e.ToString());
            }

            return ret;
        }
    }
}
