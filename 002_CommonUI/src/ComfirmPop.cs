using System;
using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// A question on the alert layer with OK and (unless asked not to) Cancel; the answer goes to the
/// callback once the pop-up has closed.
/// </summary>
public class ComfirmPop : MFUIFormBase
{
    public const string LayoutFile = "/ui_edit/xml/xSanguo/tanchuang/ui_tankuang_queren.gui.xml";

    private Action<bool> mCallback;

    /// <summary>
    /// Shows the question. clickClose lets a touch outside close it (as Cancel); cancelText and
    /// okText replace the buttons' captions when given, and a Cancel caption shows Cancel.
    /// </summary>
    public static ComfirmPop Popup(string title, string msg, Action<bool> callback, bool clickClose = false, bool showCancel = true, string cancelText = null, string okText = null)
    {
        ComfirmPop pop = new ComfirmPop();
        pop.layer = FormLayer.FORM_LAYER_ALERT;
        pop.AddOpacity();
        pop.LoadFromFile(LayoutFile, true);
        pop.mCallback = callback;
        ((UELabel)pop.root.GetUI("lbl_tishi")).Text = title ?? string.Empty;
        ((UELabel)pop.root.GetUI("lbl_neirong")).Text = msg ?? string.Empty;
        UETextButton ok = (UETextButton)pop.root.GetUI("btn_queding");
        UETextButton cancel = (UETextButton)pop.root.GetUI("btn_quxiao");
        if (okText != null)
        {
            ok.Text = okText;
        }
        if (cancelText != null)
        {
            cancel.Text = cancelText;
        }
        // A caller that names the Cancel button wants it shown (the skill tab's top-up question).
        cancel.Visible = showCancel || cancelText != null;
        ok.OnTouchClick = (DisplayNode sender) => pop.Answer(true);
        cancel.OnTouchClick = (DisplayNode sender) => pop.Answer(false);
        if (clickClose)
        {
            pop.maskLayer.Enable = true;
            pop.maskLayer.OnTouchClick = (DisplayNode sender) => pop.Answer(false);
        }
        pop.Show(false);
        return pop;
    }

    /// <summary>A message with no title.</summary>
    public static ComfirmPop Popup(string msg, Action<bool> callback, bool showCancel)
    {
        return Popup(null, msg, callback, false, showCancel);
    }

    private void Answer(bool ok)
    {
        Close(false);
        if (mCallback != null)
        {
            mCallback(ok);
        }
    }
}
