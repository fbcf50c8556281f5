using UnityEngine;

/// <summary>
/// Interim: the members of Util (Util.cs, brought in by issue 12) that the player data files call,
/// copied from Util.cs. Delete this file when Util.cs compiles.
/// </summary>
public class Util
{
    private static BattleMgr battleMgr = null;
    public static BattleMgr BattleMgr
    {
        get
        {
            if (battleMgr == null)
            {
                GameObject root = GameObject.Find("Systems");
                if (root == null) return null;
                battleMgr = root.GetComponent<BattleMgr>();
            }
            return battleMgr;
        }
    }

    public static bool inSoloPos(int index)
    {
        return index == 3 || index == 4 || index == 5;
    }
}
