/*
 * Builds a Lua table named LangMsgType with one field per enum member, so Lua code can pass group
 * values by name to the LangManager bindings. The numbers here repeat those in LangMsgType, so
 * adding or renumbering a member needs the same change in both places.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_LangMsgType : LuaObject {
    public static void reg(IntPtr l) {
        getEnumTable(l, "LangMsgType");
        addMember(l, 0, "INTERNAL");
        addMember(l, 1, "MAIN");
        addMember(l, 2, "ROLE");
        addMember(l, 3, "PVE");
        addMember(l, 4, "PVP");
        addMember(l, 5, "COMMON");
        addMember(l, 6, "CONFIG");
        addMember(l, 7, "DATA");
        addMember(l, 8, "FRAMEWORK");
        addMember(l, 9, "TEMPLATE");
        addMember(l, 10, "NETWORK");
        addMember(l, 11, "STORY");
        addMember(l, 12, "STATE");
        addMember(l, 13, "GUIDE");
        addMember(l, 14, "BATTLE");
        addMember(l, 15, "FORMATION");
        addMember(l, 16, "NETTIPS");
        addMember(l, 17, "HERO");
        addMember(l, 18, "EQUIP");
        addMember(l, 19, "FRIEND");
        addMember(l, 20, "PILLAGE");
        addMember(l, 21, "MISSION");
        addMember(l, 22, "VIP");
        addMember(l, 23, "MALL");
        addMember(l, 24, "RANK");
        addMember(l, 25, "EQUIPFILENAME");
        addMember(l, 26, "ErrorMsg");
        addMember(l, 27, "StateMsg");
        addMember(l, 28, "UIMsg");
        addMember(l, 29, "LMT_MSG");
        addMember(l, 30, "LMT_STATE_CODE");
        // Lua table keys are case-sensitive, so common and Common stay separate fields.
        addMember(l, 31, "common");
        addMember(l, 32, "Common");
        addMember(l, 33, "Detail");
        addMember(l, 34, "Unit");
        addMember(l, 35, "hero");
        addMember(l, 36, "pve");
        addMember(l, 37, "PveTip");
        // Pops the enum table off the Lua stack once all its fields are set.
        LuaDLL.lua_pop(l, 1);
    }
}
