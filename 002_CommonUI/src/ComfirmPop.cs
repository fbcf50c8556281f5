using System;

/// <summary>
/// Interim (issue 5): the confirm popup, in the one-message form Util.PopDebugError opens and the
/// titled form with its own button texts that the skill tab opens.
/// </summary>
public class ComfirmPop
{
    public string Title;
    public string Message;
    public string OkText;
    public string CancelText;

    /// <summary>
    /// The popup opened last.
    /// </summary>
    public static ComfirmPop Last;
    public bool IsDispose;
    private Action<bool> mCallback;

    public static ComfirmPop Popup(string msg, Action<bool> callback, bool showCancel)
    {
        ComfirmPop pop = new ComfirmPop();
        pop.Message = msg;
        pop.mCallback = callback;
        Last = pop;
        return pop;
    }

    public static ComfirmPop Popup(string title, string msg, Action<bool> callback, bool showCancel, bool closeOnly, string okText, string cancelText)
    {
        ComfirmPop pop = Popup(msg, callback, showCancel);
        pop.Title = title;
        pop.OkText = okText;
        pop.CancelText = cancelText;
        return pop;
    }

    /// <summary>
    /// Closes the popup and answers its callback.
    /// </summary>
    public void Close(bool ok)
    {
        IsDispose = true;
        if (mCallback != null)
        {
            mCallback(ok);
        }
    }
}
