using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// Asks an account that is not activated for its activation code and posts it to the login
/// server; the account stays inactive until the server accepts one.
/// </summary>
public class ActiveCodeUI : MFUIFormBase
{
    private UETextInput tbx_jihuoma;

    public override void Init()
    {
        IsFullScreen = false;
        AddOpacity();
        LoadFromFile("/ui_edit/xml/xSanguo/login/ui_login_jihuoma.gui.xml", true);
    }

    protected override void OnInit()
    {
        tbx_jihuoma = (UETextInput)root.GetUI("tbx_jihuoma");
        ((UETextButton)root.GetUI("btn_queding")).OnTouchClick = OnOk;
        ((UETextButton)root.GetUI("btn_fanhui")).OnTouchClick = (DisplayNode sender) => Close(false);
        LoginSession.Instance.OnSessionClear += OnSessionCleared;
    }

    // The session it asks a code for is gone (the account was switched or signed out).
    private void OnSessionCleared()
    {
        Close(false);
    }

    protected override void OnClose()
    {
        LoginSession.Instance.OnSessionClear -= OnSessionCleared;
        base.OnClose();
    }

    private void OnOk(DisplayNode sender)
    {
        LoginHttpAgent.Active(LoginSession.Instance.LoginSessionID, tbx_jihuoma.Text, (bool suc, string msg) =>
        {
            if (suc)
            {
                LoginSession.Instance.IsActive = true;
                Close(false);
            }
            else
            {
                Tip.Toast(msg);
            }
        });
    }
}
