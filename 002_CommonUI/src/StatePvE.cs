/// <summary>
/// The campaign map screen; registered at boot, entered from where an item is got (HeroSoulAcquire).
/// It opens the PvE screen on the stage picked; closing it goes back to the main city.
/// </summary>
public class StatePvE : ScreenView
{
    public PvEUI pveUI;

    public override void OnEnter()
    {
        pveUI = new PvEUI();
        pveUI.eventClose = OnFormClose;
        pveUI.Show();
    }

    public override void OnExit()
    {
        if (pveUI != null)
        {
            PvEUI ui = pveUI;
            pveUI = null;
            ui.Close();
        }
    }

    private void OnFormClose(MFUIFormBase form)
    {
        // Closed by the player (not by leaving the screen): back to the main city.
        if (pveUI == form)
        {
            pveUI = null;
            ScreenViewMgr.Instance.NavTo("StateMainMenu");
        }
    }
}
