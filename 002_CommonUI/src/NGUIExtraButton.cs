using System.Collections.Generic;

/// <summary>
/// A button: a click runs its callbacks in the order they were added.
/// </summary>
public class NGUIExtraButton : NGUIExtraControl
{
    public delegate void ClickCallback(NGUIExtraControl sender);

    public readonly IList<ClickCallback> clickCallbacks = new List<ClickCallback>();

    protected override void OnClick()
    {
        if (!canHandleEvent())
        {
            return;
        }
        foreach (ClickCallback callback in new List<ClickCallback>(clickCallbacks))
        {
            callback(this);
        }
        base.OnClick();
    }
}
