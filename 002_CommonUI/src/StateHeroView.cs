using System.Collections.Generic;

/// <summary>
/// The hero list screen; registered at boot. It opens the hero screen on the hero given in args
/// (or the role's first hero), with the role's heroes to page through; closing it goes back to the
/// main city.
/// </summary>
public class StateHeroView : ScreenView
{
    public HeroInfoUI heroInfoUI;

    public override void OnEnter()
    {
        List<HeroData> heroes = GameDataManager.Instance.roleData.heroList;
        heroes.Sort((a, b) => a.heroView.templateId.CompareTo(b.heroView.templateId));
        HeroData hero = args != null && args.Length > 0 ? args[0] as HeroData : null;
        if (hero == null && heroes.Count > 0)
        {
            hero = heroes[0];
        }
        if (hero == null)
        {
            return;
        }
        heroInfoUI = new HeroInfoUI(hero, (byte)HeroInfoUI.TAB_HEROVALUE);
        heroInfoUI.heroList = heroes;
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
        // Closed by the player (not by leaving the screen): back to the main city.
        if (heroInfoUI == form)
        {
            heroInfoUI = null;
            ScreenViewMgr.Instance.NavTo("StateMainMenu");
        }
    }
}
