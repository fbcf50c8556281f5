/// <summary>
/// A hero's detail screen; registered at boot. args: the HeroData, then optionally the tab
/// (HeroInfoUI.TAB_HEROVALUE or TAB_SKILL). Closing the hero screen goes back to the screen before.
/// </summary>
public class StateHeroInfo : ScreenView
{
    public HeroInfoUI heroInfoUI;

    public override void OnEnter()
    {
        HeroData hero = args != null && args.Length > 0 ? args[0] as HeroData : null;
        if (hero == null)
        {
            return;
        }
        int tab = args.Length > 1 && args[1] is int ? (int)args[1] : HeroInfoUI.TAB_HEROVALUE;
        heroInfoUI = new HeroInfoUI(hero, (byte)tab);
        heroInfoUI.eventClose = OnFormClose;
        heroInfoUI.Show();
    }

    public override void OnExit()
    {
        if (heroInfoUI != null)
        {
            HeroInfoUI ui = heroInfoUI;
            heroInfoUI = null;
            ui.Close();
        }
    }

    private void OnFormClose(MFUIFormBase form)
    {
        if (heroInfoUI == form)
        {
            heroInfoUI = null;
            ScreenViewMgr.Instance.NavBack();
        }
    }
}
