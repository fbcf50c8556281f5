/*
 * Shows a singleton scrolling announcement banner that attaches itself to the alert layer when it
 * is created. Show queues rich-text messages, with no limit and no duplicate check, and starts
 * ShowNext if nothing is scrolling. ShowNext places the text at the right edge of the root and
 * moves it left until it is fully past the left edge. The speed comes from a duration chosen by
 * content width. When the move finishes, the callback sets disappearing, Update fades the banner
 * to zero alpha, and the next queued message starts.
 */
using System.Collections.Generic;
using MFUI;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Display.Text;
using CommonUI.Action;
using CommonUI.Node;
using Debuger = Loader.Debuger;

public class MFUISclAnnounce : UECanvas
{
	const int LINE_CHARACTOR_NUM = 20;
	/// <summary>
	/// This is set only by getInstance, because the constructor is private.
	/// </summary>
	public static MFUISclAnnounce Instance;
	List<AttributedString> msgList = new List<AttributedString>();		// 消息队列
	const float ALPHA_STEP = 0.2f;	// 每次闪烁的幅度
	bool appearing = false;
	bool disappearing = false;
	UERoot root;
	UETextBoxHtml tbh_zoumadeng = null;
	bool showing = false;
	UECanvas cav_zoumadeng;
	
	MFUISclAnnounce()
	{
		root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_zhujiemian_gundongtiao.gui.xml") as UERoot;
		root.X = (MFUI.UIStage.SCREEN_WIDTH - root.Width) / 2;
		root.Y = 88;
		AddChild(root);
		// Constructing the banner attaches it to the alert layer, so the first getInstance call
		// also places it on screen.
		MFUISystem.AddToAlertLayer(this);

		tbh_zoumadeng = root.GetUI("tbh_zoumadeng") as UETextBoxHtml;
		int lU = CommonUI.Layout.UILayoutManager.Instance.RichTextBorderTimes;
		tbh_zoumadeng.RichTextLayer.SetBorder(lU , 255);

		cav_zoumadeng = root.GetUI("cav_zoumadeng") as UECanvas;
		// The clip rectangle is 40 units narrower than the canvas, so text is hidden in the
		// canvas's rightmost 40 units.
		cav_zoumadeng.ScrollRect = new Rectangle2D(cav_zoumadeng.Bounds.x, cav_zoumadeng.Bounds.y, 
		                               cav_zoumadeng.Bounds.width - 40, cav_zoumadeng.Bounds.height);
		cav_zoumadeng.TouchPassHere = true;
		root.TouchPassHere = true;
		tbh_zoumadeng.TouchPassHere = true;
		cav_zoumadeng.TouchPassHere = true;
		this.TouchPassHere = true;
	}
	
	public static MFUISclAnnounce getInstance()
	{
		if (Instance == null)
		{
			Instance = new MFUISclAnnounce();
		}
		return Instance;
	}

	// 显示word
	public void Show(AttributedString msg)
	{
		if (string.IsNullOrEmpty(msg.ToString())) return;
		msgList.Add(msg);
		if (showing) return;
		ShowNext();
	}

	// 显示队列的下一条消息
	void ShowNext()
	{
		// When the queue runs out, the banner stays attached with Alpha left at 0 by the fade-out.
		if (msgList.Count == 0)
		{
			showing = false;
			return;
		}

		AttributedString currentMsg = msgList[0];
		msgList.RemoveAt(0);

		showing = true;
		tbh_zoumadeng.RichTextLayer.SetString(currentMsg);
		tbh_zoumadeng.RichTextLayer.SetEnableMultiline(false);
		// The text starts just right of the root's width. It targets minus its own content width,
		// so the move ends when the last character has left the left edge.
		tbh_zoumadeng.X = root.Width ;
		tbh_zoumadeng.Y = 3;

		MoveActionEx moveAction = new MoveActionEx();
		moveAction.TargetX = - tbh_zoumadeng.RichTextLayer.ContentWidth;
		moveAction.TransitionsType = CommonUI.Action.ActionTransitionEnum.None;
		// 18 s applies to content 800 wide or more. Narrower content picks a shorter time from the
		// chain; for example, width 250 gives 13 s and width 150 gives 11 s.
		moveAction.Duration = 18;
		if (tbh_zoumadeng.RichTextLayer.ContentWidth < 100)
		{
			moveAction.Duration = 11;
		}
		else if (tbh_zoumadeng.RichTextLayer.ContentWidth < 200)
		{
			moveAction.Duration = 11;
		}
		else if (tbh_zoumadeng.RichTextLayer.ContentWidth < 300)
		{
			moveAction.Duration = 13;
		}
		else if (tbh_zoumadeng.RichTextLayer.ContentWidth < 400)
		{
			moveAction.Duration = 15;
		}
		else if (tbh_zoumadeng.RichTextLayer.ContentWidth < 500)
		{
			moveAction.Duration = 16;
		}
		else if (tbh_zoumadeng.RichTextLayer.ContentWidth < 600)
		{
			moveAction.Duration = 17;
		}
		else if (tbh_zoumadeng.RichTextLayer.ContentWidth < 700)
		{
			moveAction.Duration = 17;
		}
		else if (tbh_zoumadeng.RichTextLayer.ContentWidth < 800)
		{
			moveAction.Duration = 18;
		}

		// The move's end only flags the fade-out; Update then drives the alpha down and calls
		// ShowNext.
		moveAction.ActionFinishCallBack = delegate(IActionCompment sender) {
			disappearing = true;
		};
		tbh_zoumadeng.AddAction(moveAction);
		// The banner fades in by 0.2 per Update while the text is already moving.
		Alpha = 0;	// 初始为不可见的
		appearing = true;
		disappearing = false;
	}


	// 处理界面逻辑
	protected override void Update (float deltaTime)
	{
		base.Update(deltaTime);
		if (appearing)
		{
			Alpha += ALPHA_STEP;
			if (Alpha > 1) Alpha = 1;
			if (Alpha == 1) appearing = false;
		}

		if (disappearing)
		{
			Alpha -= ALPHA_STEP;
			if (Alpha < 0) Alpha = 0;
			if (Alpha == 0)
			{
				disappearing = false;
				ShowNext();
			}
		}
	}
}
