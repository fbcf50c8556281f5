using UnityEngine;

/// <summary>
/// Base of the NGUI add-on controls: NGUI's OnClick message reaches OnClick while the control can
/// take events.
/// </summary>
public class NGUIExtraControl : NGUIExtraSubWidget
{
    /// <summary>
    /// Events reach the control while it is enabled and shown.
    /// </summary>
    public bool canHandleEvent()
    {
        return enabled && gameObject.activeInHierarchy;
    }

    protected virtual void OnClick()
    {
    }
}
