using System.Collections.Generic;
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

    public static Camera uIEffectCamera;
    public static Camera UIEffectCamera
    {
        get
        {
            return uIEffectCamera;
        }
        set
        {
            uIEffectCamera = value;
        }
    }

    private static NGUIExtraMan nguiExtraMan = null;
    public static NGUIExtraMan NGUIExtraMan
    {
        get
        {
            if (nguiExtraMan == null)
            {
                nguiExtraMan = new NGUIExtraMan();
            }
            return nguiExtraMan;
        }
    }

    public static Transform getChildBone(Transform parent, string name, int mode)
    {
        // Interim: whole-name match only (mode 3), breadth-first from parent itself.
        Queue<Transform> nodes = new Queue<Transform>();
        nodes.Enqueue(parent);
        while (nodes.Count > 0)
        {
            Transform t = nodes.Dequeue();
            if (t.gameObject.name.Equals(name))
            {
                return t;
            }
            foreach (Transform child in t)
            {
                nodes.Enqueue(child);
            }
        }
        return null;
    }
}
