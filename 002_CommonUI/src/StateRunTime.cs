/// <summary>
/// The battle sandbox screen; registered at boot. Entering it loads the battle templates and shows
/// the sandbox panel, where two formations are typed in and played, or a recorded battle is played
/// back; leaving it ends the battle and closes the panel.
/// </summary>
public class StateRunTime : ScreenView
{
    public override void OnEnter()
    {
        Util.BattleMgr.LoadTemplates();
        // The head tips that the battle's floating numbers come from (StateLogin shows them; a start
        // straight into the sandbox skips it).
        PanelHeadTips.Show();
        // Likewise the Lua engine, which the battle's skill scripts run on.
        if (XSanguoLuaEngine.Lua == null)
        {
            XSanguoLuaEngine.Instance.Init();
        }
        PanelRuntime.Show();
    }

    public override void OnExit()
    {
        Util.BattleMgr.BattleExit();
        NGUIExtraPanel<PanelRuntime>.Hide(0f);
    }
}
