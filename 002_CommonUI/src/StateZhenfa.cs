/// <summary>
/// The battle-array screen; registered at boot, entered from the main city. It opens the formation
/// screen on the line-up tab; closing it goes back to the main city.
/// </summary>
public class StateZhenfa : ScreenView
{
    public ZhenfaUI zhenfaUI;

    public override void OnEnter()
    {
        zhenfaUI = new ZhenfaUI();
        zhenfaUI.eventClose = OnFormClose;
        zhenfaUI.ShowUI(ZhenfaUI.TAB_BUZHEN);
    }

    public override void OnExit()
    {
        if (zhenfaUI != null)
        {
            ZhenfaUI ui = zhenfaUI;
            zhenfaUI = null;
            ui.Close();
        }
    }

    private void OnFormClose(MFUIFormBase form)
    {
        // Closed by the player (not by leaving the screen): back to the main city.
        if (zhenfaUI == form)
        {
            zhenfaUI = null;
            ScreenViewMgr.Instance.NavTo("StateMainMenu");
        }
    }
}
