/*
 * Keeps one shared registry of the forms on stage, held in two lists. HUD-layer forms form a stack
 * in which pushing a form hides the one below, and all other forms sit in a flat list.
 * MFUIFormBase calls AddUIToStage when it shows and RemoveUIFromStage when it closes. Removing the
 * top of the stack shows the form beneath it again.
 */
using System;
using System.Collections.Generic;
using XEngineActor;

public class MFUIFormManager
{
    static MFUIFormManager _instance;
    List<MFUIFormBase> mUIList = new List<MFUIFormBase>();
    public List<MFUIFormBase> mHUDStack = new List<MFUIFormBase>();

    private MFUIFormManager()
    {
    }

    /// <summary>
    /// Forms that are still attached are always disposed, whatever the flag says; detached ones are
    /// disposed only when dispose is true. Both lists are cleared at the end.
    /// </summary>
    public void Dispose(bool dispose = true)
    {
        foreach (MFUIFormBase ui in mUIList)
        {
            if (ui.Parent != null)
            {
                ui.RemoveFromParent(dispose);
                ui.Dispose();
            }
            else
            {
                if (dispose)
                {
                    ui.Dispose();
                }
            }
        }

        foreach (MFUIFormBase ui in mHUDStack)
        {
            if (ui.Parent != null)
            {
                ui.RemoveFromParent(dispose);
                ui.Dispose();
            }
            else
            {
                if (dispose)
                {
                    ui.Dispose();
                }
            }
        }

        mUIList.Clear();
        mHUDStack.Clear();
    }

    /// <summary>
    /// Counts only non-HUD forms; forms in the HUD stack are not included.
    /// </summary>
    public bool HasUIOpened()
    {
        return this.mUIList.Count > 0;
    }

    public void AddToHUDStack(MFUIFormBase ui)
    {
        // A form already in the stack is neither pushed again nor allowed to hide the top, but it
        // is still added to the HUD layer below.
        if (!mHUDStack.Contains(ui))
        {
            if (mHUDStack.Count > 0)
            {
                // backup current ui, may be a dialog/alert or others
                mHUDStack[mHUDStack.Count - 1].Hide();
            }

            mHUDStack.Add(ui);
        }

        MFUI.UIStage.Instance.HUDLayerAddChild(ui);      
    }

    public void AddToUIList(MFUIFormBase ui)
    {
        if (!mUIList.Contains(ui))
        {
            mUIList.Add(ui);
        }

        // FORM_LAYER_UI goes to the UI layer, and every other non-HUD layer goes to the alert
        // layer.
        if (ui.layer == FormLayer.FORM_LAYER_UI)
        {
            MFUI.UIStage.Instance.UILayerAddChild(ui);
        }
        else
        {
            MFUI.UIStage.Instance.UIAlertLayerAddChild(ui);
        }
    }

    public void AddUIToStage(MFUIFormBase ui)
    {
        if (FormLayer.FORM_LAYER_HUD == ui.layer)
        {
            AddToHUDStack(ui);
        }
        else
        {
            AddToUIList(ui);
        }
    }

    public void RemoveUIFromStage(MFUIFormBase ui)
    {
        // IsFullScreen is the same test as the HUD layer, so this matches how AddUIToStage routed
        // the form.
        if (ui.IsFullScreen)
        {
            int index = mHUDStack.FindLastIndex(x => x == ui);
            if (index != -1)
            {
                mHUDStack.RemoveAt(index);
                
                // The form below is shown again only if the removed form was on top; for example,
                // with [A,B,C], removing C (index 2) leaves a count of 2, so B is shown, while
                // removing B (index 1) shows nothing.
                if (mHUDStack.Count == index && mHUDStack.Count > 0)
                {
                    mHUDStack[mHUDStack.Count - 1].ShowInternal(false);
                }
            }
        }
        else
        {
            if (mUIList.Contains(ui))
            {
                mUIList.Remove(ui);
            }
        }        
    }

    public static MFUIFormManager Instance
    {
        get
        {
            // Created on first access and reused after that.
            if (_instance == null)
            {
                _instance = new MFUIFormManager();
            }

            return _instance;
        }
    }
}
