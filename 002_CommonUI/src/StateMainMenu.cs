using CommonUI.Editor.UI;
using CommonUI.Node;
using UnityEngine;

/// <summary>
/// The main-city state; registered at boot, with the building lookups Util makes. Its menu
/// (the hero, bag and formation buttons, the music and sound switches, the mail badge) stands on
/// the HUD layer while the city is shown, and the city's music plays.
/// </summary>
public class StateMainMenu : ScreenView
{
    private UERoot mMenu;

    public override void OnEnter()
    {
        mMenu = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_zhujiemian.gui.xml") as UERoot;
        (mMenu.GetUI("btn_wujiang") as UETextButton).OnTouchClick += OnClickHero;
        (mMenu.GetUI("btn_beibao") as UETextButton).OnTouchClick += (DisplayNode sender) => ScreenViewMgr.Instance.NavTo("StateBag");
        (mMenu.GetUI("btn_buzhen") as UETextButton).OnTouchClick += (DisplayNode sender) => ScreenViewMgr.Instance.NavTo("StateZhenfa");
        (mMenu.GetUI("btn_yinyue") as UETextButton).OnTouchClick += OnClickMusic;
        (mMenu.GetUI("btn_yinxiao") as UETextButton).OnTouchClick += OnClickSound;
        ShowSwitches();
        // The city's music, which the login preloads.
        MusicMgr.Instance.PlayBackgroundMusic("music_zhucheng");
        MFUI.UIStage.Instance.HUDLayerAddChild(mMenu);
        // The mail badge shows the server's notes, those that came while away too.
        RedDotManager.Instance.RegisteRedDot(RedDotManager.TYPE_MAIL, mMenu.GetUI("img_hongdian_youjian"));
        RedDotManager.Instance.UpdateStateInMainState();
    }

    // The music and sound switches: saved in the settings, followed by the music player.
    private void OnClickMusic(DisplayNode sender)
    {
        SettingData.Instance.BackgroundSound = !SettingData.Instance.BackgroundSound;
        MusicMgr.Instance.SetBgMusicOnOff(SettingData.Instance.BackgroundSound);
        ShowSwitches();
    }

    private void OnClickSound(DisplayNode sender)
    {
        SettingData.Instance.GameSound = !SettingData.Instance.GameSound;
        MusicMgr.Instance.SetEffectMusicOnOff(SettingData.Instance.GameSound);
        ShowSwitches();
    }

    private void ShowSwitches()
    {
        (mMenu.GetUI("btn_yinyue") as UETextButton).Text = "Music " + (SettingData.Instance.BackgroundSound ? "on" : "off");
        (mMenu.GetUI("btn_yinxiao") as UETextButton).Text = "Sound " + (SettingData.Instance.GameSound ? "on" : "off");
    }

    public override void OnExit()
    {
        if (mMenu != null)
        {
            mMenu.RemoveFromParent();
            mMenu = null;
        }
    }

    private void OnClickHero(DisplayNode sender)
    {
        ScreenViewMgr.Instance.NavTo("StateHeroView");
    }

    /// <summary>
    /// The building menu whose object is named nameKey, or null.
    /// </summary>
    public BuildingMenu GetBuildingMenu(string nameKey)
    {
        foreach (BuildingMenu menu in GetComponentsInChildren<BuildingMenu>(true))
        {
            if (menu.name == nameKey)
            {
                return menu;
            }
        }
        return null;
    }

    /// <summary>
    /// Slides the city so the named building stands at the centre.
    /// </summary>
    public void MoveTo(string nameKey)
    {
        BuildingMenu menu = GetBuildingMenu(nameKey);
        if (menu != null)
        {
            Vector3 p = transform.localPosition;
            transform.localPosition = new Vector3(-menu.transform.localPosition.x, p.y, p.z);
        }
    }
}
