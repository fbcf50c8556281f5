/*
 * Adds debug-menu entries for the FPS display, two logging flags, the opening story and a forced
 * disconnect. Each entry pairs an action with an optional state query. The toggles flip a flag or
 * a component's enabled state, so the query shows the change on its next read. Every action
 * returns false.
 */
using UnityEngine;

public class XSGDebugMenu : MonoBehaviour
{
	public XSGDebugMenu()
	{
	}

	private void UpdateDebugMenu(DebugMenu debugMenu)
	{
		debugMenu.rootMenu.AddChild(new MenuSet("显示FPS", new MenuSet.MenuDelegate(this.SwitchFPS), new MenuSet.MenuDelegate(this.IsFPSOpen)));
		debugMenu.rootMenu.AddChild(new MenuSet("开启Log", new MenuSet.MenuDelegate(this.SwitchLog), new MenuSet.MenuDelegate(this.IsLogOpen)));
		debugMenu.rootMenu.AddChild(new MenuSet("开启Battle Log", new MenuSet.MenuDelegate(this.SwitchBattleLog), new MenuSet.MenuDelegate(this.IsBattleLogOpen)));
		debugMenu.rootMenu.AddChild(new MenuSet("开篇剧情", new MenuSet.MenuDelegate(this.OpenEntryStory), null));
		debugMenu.rootMenu.AddChild(new MenuSet("断开连接", new MenuSet.MenuDelegate(this.TestReconnect), null));
	}

	private bool TestReconnect()
	{
		GameSession.Instance.disconnect();
		return false;
	}

	private bool OpenEntryStory()
	{
		Util.BattleMgr.StoryEnter();
        return false;
	}

	private bool SwitchFPS()
	{
		// Needs a GameObject named Systems that carries an FPSMono; without one, Find returns null
		// and this throws.
		GameObject.Find("Systems").GetComponent<FPSMono>().enabled = !this.IsFPSOpen();
        return false;
	}

	private bool IsFPSOpen()
	{
		return GameObject.Find("Systems").GetComponent<FPSMono>().enabled;
	}

	/// <summary>
	/// Flips the BattleMgr flag and hands it to FileLog and Debuger, as com_main.Awake does at boot.
	/// </summary>
	private bool SwitchLog()
	{
		Util.BattleMgr.isEnableLog = !Util.BattleMgr.isEnableLog;
		FileLog.IsOn = Debuger.EnableLog = Util.BattleMgr.isEnableLog;
        return false;
	}

	private bool IsLogOpen()
	{
		return Util.BattleMgr.isEnableLog;
	}

	private bool SwitchBattleLog()
	{
		// Flips only this flag; unlike SwitchLog, it passes nothing on to the loggers.
		Util.BattleMgr.isShowLog = !Util.BattleMgr.isShowLog;
        return false;
	}

	private bool IsBattleLogOpen()
	{
		return Util.BattleMgr.isShowLog;
	}

	private void Update()
	{
	}
}
