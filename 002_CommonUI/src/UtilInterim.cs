using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Interim: the members of Util (Util.cs, brought in by issue 12) that the player data files and
/// the battle files call, copied from Util.cs. Delete this file when Util.cs compiles.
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

    public static Vector3 finalPosition = Vector3.zero;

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

    public static void ShowUIEffectCamera(bool show)
    {
        uIEffectCamera.gameObject.SetActive(show);
    }

    public enum MatchPattern : int
    {
        Include,
        Prefix,
        Suffix,
        Whole,
        Path
    }

    private static Transform getChildBonePath(Transform parent, string hiracy)
    {
        string[] b = hiracy.Split("/".ToCharArray());
        Transform child = parent;
        for (int i = 0; i < b.Length; i++)
        {
            child = getChildBone(child, b[i], MatchPattern.Whole);
            if (child == null) return null;
        }
        return child;
    }

    public static Transform getChildBone(Transform parent, string name, MatchPattern mp = MatchPattern.Whole)
    {
        if (mp == MatchPattern.Path)
        {
            if (name.IndexOf("/") > 0)
            {
                return getChildBonePath(parent, name);
            }
            mp = MatchPattern.Whole;
        }
        Queue<Transform> nodes = new Queue<Transform>();
        nodes.Enqueue(parent);
        while (nodes.Count > 0)
        {
            Transform t = nodes.Dequeue();
            switch (mp)
            {
                case MatchPattern.Include:
                    if (t.gameObject.name.IndexOf(name) >= 0) return t;
                    break;
                case MatchPattern.Prefix:
                    if (t.gameObject.name.StartsWith(name)) return t;
                    break;
                case MatchPattern.Suffix:
                    if (t.gameObject.name.EndsWith(name)) return t;
                    break;
                default:
                    if (t.gameObject.name.Equals(name)) return t;
                    break;
            }
            foreach (Transform child in t)
            {
                nodes.Enqueue(child);
            }
        }
        return null;
    }

    public static void NormalizeClonePosition(Transform clone, Transform cloneParent, bool isSameParent = false)
    {
        if (clone == null || cloneParent == null)
        {
            Debuger.LogWarning("NormalizeClonePosition clone or cloneParent is null .");
            return;
        }
        if (isSameParent) clone.parent = cloneParent.parent;
        clone.position = cloneParent.position;
        clone.localRotation = Quaternion.identity;
        clone.localScale = Vector3.one;
    }

    public static void setLayer(Transform target, int layer, bool isForce = false)
    {
        if (target == null)
        {
            Debuger.LogError("setLayer target is null .");
            return;
        }
        if (!isForce)
        {
            if (target.gameObject.layer == layer) return;
        }
        target.gameObject.layer = layer;
        foreach (Transform t in target)
        {
            setLayer(t, layer, isForce);
        }
    }

    public static Dictionary<string, GameObject> RootDic = new Dictionary<string, GameObject>();

    public static GameObject GetRoot(string name)
    {
        if (!RootDic.ContainsKey(name) || RootDic[name] == null)
        {
            RootDic[name] = new GameObject(name);
        }
        return RootDic[name];
    }

    private static UIRoot uiRoot = null;
    public static UIRoot UIRoot
    {
        get
        {
            if (uiRoot == null)
            {
                uiRoot = GameObject.Find("UI Root").GetComponent<UIRoot>();
            }
            return uiRoot;
        }
    }

    public static Vector3 GetNGUIPosition(Vector3 position)
    {
        return GetNGUIPositionScale(Camera.main.WorldToScreenPoint(position));
    }

    public static Vector3 GetNGUIPositionScale(Vector3 screenPos)
    {
        screenPos.x = (screenPos.x - Screen.width / 2) * UIRoot.pixelSizeAdjustment;
        screenPos.y = (screenPos.y - Screen.height / 2) * UIRoot.pixelSizeAdjustment;
        return screenPos;
    }

    private static OneVsOneLocal oneVsOneLocal = null;
    public static OneVsOneLocal OneVsOneLocal
    {
        get
        {
            if (oneVsOneLocal == null)
            {
                GameObject root = GameObject.Find("Systems");
                if (root != null)
                {
                    oneVsOneLocal = root.AddComponent<OneVsOneLocal>();
                    UIEffectCamera = GameObject.Find("UiEffectCamera").GetComponent<Camera>();
                    ShowUIEffectCamera(false);
                }
                return oneVsOneLocal;
            }
            return oneVsOneLocal;
        }
    }

    public static float battlefieldOfView = 10.03f;
    public static Vector3 battleCameraPiosition = new Vector3(15f, 32.50971f, -44.34703f);

    public static void SetBattleCamera()
    {
        Camera.main.fieldOfView = battlefieldOfView;
        Camera.main.transform.position = battleCameraPiosition;
    }
}
