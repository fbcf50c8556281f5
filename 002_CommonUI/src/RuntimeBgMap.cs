/*
 * Keeps one background map object, loaded by name through the object pool, and applies a stored
 * visibility flag to it. PreLoadBgMap starts an asynchronous load. Its callback keeps the object
 * only if the name still matches and nothing is held yet; it then detaches the object and
 * reapplies the flag. Visible may be set before the load finishes, because the callback applies
 * the stored value.
 */
using UnityEngine;
using System;

public class RuntimeBgMap
{
    private GameObject gameObject;
    private string resName;
    public static readonly RuntimeBgMap Instance = new RuntimeBgMap();
    public RuntimeBgMap()
    {
    }
    #region visible

    private bool visible;
    public bool Visible
    {
        set
        {
            this.visible = value;
            this.OnEnableChange();
        }
        get
        {
            return visible;
        }
    }

    void OnEnableChange()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(visible);
        }
    }
    #endregion


    #region IsValidate

    public bool IsValidate
    {
        get
        {
            return this.gameObject != null;
        }
    }

    #endregion

    #region PreLoadBgMap

    public void PreLoadBgMap(string resName)
    {
        // Only a change between two non-empty names drops the held object. For example, holding
        // "a" and asking for "b" destroys "a" so the check below loads "b"; asking for "a" again
        // does nothing.
        if (!string.IsNullOrEmpty(this.resName) && !string.IsNullOrEmpty(resName) && this.resName != resName)
        {//重新加载资源
            UnityEngine.Object.Destroy(gameObject);
            this.gameObject = null;
            this.resName = resName;
        }
        // While a load is still pending IsValidate stays false, so a repeated call starts another
        // load; a load that comes after the kept one, or for a name no longer asked for, destroys
        // its copy.
        if (!this.IsValidate)
        {
            this.resName = resName;
            ObjectPoolMgr.Instance.Load(resName, delegate (string error, UnityEngine.Object target)
            {
                if (error != null)
                {
                    Debuger.LogError(error);
                }
                else if (resName != this.resName || this.gameObject != null)
                {
                    if (target != null)
                    {
                        UnityEngine.Object.Destroy(target);
                    }
                }
                else
                {
                    this.gameObject = target as GameObject;
                    // Moves the loaded object to the scene root.
                    this.gameObject.transform.parent = null;

                    // Applies whatever Visible was set to while the load was pending.
                    RuntimeBgMap.Instance.OnEnableChange();
                }
            }, ObjectPoolType.CONSTANT);


        }
    }
    #endregion
}
