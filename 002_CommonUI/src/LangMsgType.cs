/*
 * Names the message groups that Lua and C# pass to LangManager.GetMsg. The member's name, not its
 * number, becomes the key prefix, and the numbers match those that Lua_LangMsgType registers.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public enum LangMsgType
{
    INTERNAL = 0,
    MAIN = 1,
    ROLE = 2,
    PVE = 3,
    PVP = 4,
    COMMON = 5,
    CONFIG = 6,
    DATA = 7,
    FRAMEWORK = 8,
    TEMPLATE = 9,
    NETWORK = 10,
    STORY = 11,
    STATE = 12,
    GUIDE = 13,
    BATTLE = 14,
    FORMATION = 15,
    NETTIPS = 16,
    HERO = 17,
    EQUIP = 18,
    FRIEND = 19,
    PILLAGE = 20,
    MISSION = 21,
    VIP = 22,
    MALL = 23,
    RANK = 24,
    EQUIPFILENAME = 25,
    // Message groups the forms and the login flow name.
    ErrorMsg = 26,
    StateMsg = 27,
    UIMsg = 28,
    LMT_MSG = 29,
    LMT_STATE_CODE = 30,
    /// <summary>
    /// common and Common differ only in case, so they yield different key prefixes.
    /// </summary>
    common = 31,
    Common = 32,
    Detail = 33,
    Unit = 34,
    hero = 35,
    pve = 36,
    PveTip = 37,
};
