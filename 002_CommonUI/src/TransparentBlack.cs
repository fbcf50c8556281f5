/*
 * Loads one fixed overlay asset from the pool and holds it in a public field, with a stored
 * visibility flag applied to it. PreGameObject starts a load only while nothing is held. The
 * callback adopts the first object to arrive, detaches it and sets its layer to 10 through the
 * shared Instance. It then reapplies the flag.
 */
using UnityEngine;
using System;

public class TransparentBlack
{
    public static readonly TransparentBlack Instance = new TransparentBlack();
    /// <summary>
    /// Public, so assigning it from outside also changes IsValidate and what Visible acts on.
    /// </summary>
    public GameObject gameObject;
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

    #region PreGameObject

    public void PreGameObject()
    {
        if (!this.IsValidate)
        {
            ObjectPoolMgr.Instance.Load("/res/xSanguo/scene/black_transparent.assetBundles", delegate (string error, UnityEngine.Object target)
            {
                if (error != null)
                {
                    Debuger.LogError(error);
                }
                else
                {
                    // Two calls made before the first load finishes each start a load; the copy
                    // arriving second is destroyed here.
                    if (this.IsValidate)
                    {//如果已存在
                        UnityEngine.Object.Destroy(target);
                        return;
                    }

                    this.gameObject = target as GameObject;
                    this.gameObject.transform.parent = null;

                    if (TransparentBlack.Instance.IsValidate)
                    {
                        Util.setLayer(TransparentBlack.Instance.gameObject.transform, 10, false);
                    }
                    // Applies a Visible value set before the object existed.
                    TransparentBlack.Instance.OnEnableChange();
                }
            }, ObjectPoolType.CONSTANT);
        }
    }


    #endregion
}
