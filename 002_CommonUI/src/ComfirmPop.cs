using System;

/// <summary>
/// Interim (issue 5): the confirm popup, in the one-message form Util.PopDebugError opens.
/// </summary>
public class ComfirmPop
{
    public string Message;
    public bool IsDispose;
    private Action<bool> mCallback;

    public static ComfirmPop Popup(string msg, Action<bool> callback, bool showCancel)
    {
        ComfirmPop pop = new ComfirmPop();
        pop.Message = msg;
        pop.mCallback = callback;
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
