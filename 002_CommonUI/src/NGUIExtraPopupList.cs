/*
 * Provides a popup list control that refreshes localized strings on its drop-down before the base
 * click handling. It forwards selection changes to every registered callback, in list order, when
 * canHandleEvent allows.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("NGUIExtra/Popup List")]
public class NGUIExtraPopupList : NGUIExtraControl
{
    /// <summary>
    /// Readonly fixes only the reference; callers add and remove callbacks through the list itself.
    /// </summary>
    public readonly IList<SelectionChangeCallback> selectionChangeCallbacks;

    public NGUIExtraPopupList()
    {
        this.selectionChangeCallbacks = new List<SelectionChangeCallback>();
    }

    protected override void OnClick()
    {
        Transform childBone = Util.getChildBone(base.transform.parent, "Drop-down List", 0);
        if (childBone != null)
        {
            Util.NGUIExtraMan.updateI18nString(childBone);
        }
        base.OnClick();
    }

    private void OnSelectionChange()
    {
        if (this.canHandleEvent())
        {
            for (int i = 0; i < this.selectionChangeCallbacks.Count; i++)
            {
                // The form without a selected item passes null to each callback.
                this.selectionChangeCallbacks[i](this, null);
            }
        }
    }

    private void OnSelectionChange(string selectedItem)
    {
        if (this.canHandleEvent())
        {
            for (int i = 0; i < this.selectionChangeCallbacks.Count; i++)
            {
                this.selectionChangeCallbacks[i](this, selectedItem);
            }
        }
    }

    public delegate void SelectionChangeCallback(NGUIExtraControl sender, string selectedItem);
}
