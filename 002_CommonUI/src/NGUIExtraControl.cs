using UnityEngine;

/// <summary>
/// An NGUI control: it takes the clicks NGUI sends to its object while it is enabled and shown.
/// </summary>
public class NGUIExtraControl : MonoBehaviour
{
    public bool canHandleEvent()
    {
        return enabled && gameObject.activeInHierarchy;
    }

    protected virtual void OnClick()
    {
    }
}
