/*
 * Publishes the BaseProperty enum of XSGValidatePropertyEvent to Lua as a table of 46 names, HPMax
 * through IsLaunchSkillAwardMP, numbered 0 to 45 with no gaps. reg fetches or creates the enum
 * table with getEnumTable and sets each name to its number with addMember. It then pops the table
 * so the stack is left as it was found. These numbers are what cross into C# when a script passes
 * an entry, so they have to match the C# enum's values one for one.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;

public class Lua_GardeVanCommon_Plugin_XSGValidatePropertyEvent_BaseProperty : LuaObject
{
	public Lua_GardeVanCommon_Plugin_XSGValidatePropertyEvent_BaseProperty()
	{
	}

    public static void reg(IntPtr l)
    {
        getEnumTable(l,"GardeVanCommon.Plugin.XSGValidatePropertyEvent.BaseProperty");
        // Entries are listed in value order. To add a property, append it with the next number,
        // 46, rather than renumbering, because renumbering would change the meaning of every
        // number already exchanged between Lua and C#.
        addMember(l,0,"HPMax");
        addMember(l,1,"PhysicsAttack");
        addMember(l,2,"PhysicsDefense");
        addMember(l,3,"MagicAttack");
        addMember(l,4,"MagicDefence");
        addMember(l,5,"CriticalStrike");
        addMember(l,6,"CriticalStrikeRate");
        addMember(l,7,"CriticalStrikeDefense");
        addMember(l,8,"CriticalStrikeDefenseRate");
        addMember(l,9,"RecoverHPStage");
        addMember(l,10,"HitRate");
        addMember(l,11,"DodgeRate");
        addMember(l,12,"AttackSpeedRate");
        addMember(l,13,"ReducePhysicsDefense");
        addMember(l,14,"ReduceMagicDefense");
        addMember(l,15,"RecoverMPStage");
        addMember(l,16,"MPMax");
        addMember(l,17,"MPMaxReduceRate");
        addMember(l,18,"MPExtra");
        addMember(l,19,"KillRewardMP");
        addMember(l,20,"CricalStrikeDamageRate");
        addMember(l,21,"CricalStrikeDamageAddRate");
        addMember(l,22,"CricalStrikeDamageReduceRate");
        addMember(l,23,"CureAllAddRate");
        addMember(l,24,"MoveSpeedRate");
        addMember(l,25,"AbsorbHP");
        addMember(l,26,"StealMP");
        addMember(l,27,"ImmuneState");
        addMember(l,28,"ReboundPhyAtt");
        addMember(l,29,"AbsorbPhyAtt");
        addMember(l,30,"AbsorbMagAtt");
        addMember(l,31,"AddAllSkillLv");
        addMember(l,32,"LaunchSkillInterval");
        addMember(l,33,"LaunchSkillIntervalRate");
        addMember(l,34,"HurtPoro");
        addMember(l,35,"DefPoro");
        addMember(l,36,"MagicHurtPoro");
        addMember(l,37,"MagicDefPoro");
        addMember(l,38,"CurePoro");
        addMember(l,39,"HealPoro");
        addMember(l,40,"CombatValue");
        addMember(l,41,"RebirthTimeMS");
        addMember(l,42,"RebirthTimes");
        addMember(l,43,"ChangeBuffLifetime");
        addMember(l,44,"DeadAwardMP");
        addMember(l,45,"IsLaunchSkillAwardMP");
        LuaDLL.lua_pop(l,1);
    }
}
