/*
 * Shows a toast popup built from a layout file, one message at a time. Each message fades in by
 * ALPHA_STEP per Update, stays for a delay and then fades out. After the fade-out the toast shows
 * the pending message, or removes and disposes itself if none is left. Show stores the delay and
 * position, ignores empty text and text equal to the pending message, and keeps at most one
 * pending message. ShowNext sizes the background to the text, positions the toast and starts a
 * DelayAction whose callback begins the fade-out.
 */
using System.Collections.Generic;
using MFUI;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Display.Text;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Node;

public class MFUICacheToast : UECanvas
{
    public const float DELAY_SECS = 2.0f;

	const int LINE_CHARACTOR_NUM = 20;
	const float ALPHA_STEP = 0.2f;
	UERoot mRoot;

	bool appearing = false;
	bool disappearing = false;
	UELabel mLblCurrMsg;
	List<string> msgList = new List<string>();			// 消息队列
	bool showing = false;
    UECanvas mCavBg;
    float mDelay = DELAY_SECS;
    float expectedX, expectedY;

    public MFUICacheToast()
	{
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tankuang_xitongtishi.gui.xml") as UERoot;
		mLblCurrMsg = mRoot.GetUI("lbl_tishiwenzi") as UELabel;

		this.AddChild(mRoot);

        mCavBg = mRoot.GetUI("cav_tankuangdikuang") as UECanvas;
        mCavBg.TouchPassHere = true;
        mRoot.TouchPassHere = true;
        this.TouchPassHere = true;
	}

	// 显示word
	public void Show(string msg, float delay = DELAY_SECS, float x = 0, float y = 0)
	{
        mDelay = delay;
        expectedX = x;
        expectedY = y;

        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

		// msgList never holds more than one entry after Show, so index 0 is both the first and the
		// last pending message.
		if (msgList.Count > 0 && msgList[0].Equals(msg))
		{
			return;		// 与当前队列最后一条相同, 则不执行显示
		}
		// Adding and then dropping the head keeps only the newest message. For example, pending
		// ["A"] plus Show("B") gives ["A","B"] and then ["B"].
		msgList.Add(msg);
		if (msgList.Count > 1)
		{ msgList.RemoveAt(0); }

		if (showing)
		{ return; }
		ShowNext();
	}

    private void Resize(string msg)
    {
        float[] sizes = msg.StringWidth(28);

        // Width is the measured text width plus 20, but never less than 300. A text 200 wide gives
        // 300; a text 400 wide gives 420.
        float w = System.Math.Max(sizes[0] + 20, 300);
        mCavBg.setSize(w, mCavBg.Height);
        mRoot.setSize(w, mRoot.Height);
        mLblCurrMsg.setSize(w, mLblCurrMsg.Height);
    }

	// 显示队列的下一条消息
	void ShowNext()
	{
		// With nothing left to show, the toast detaches and disposes itself, so an instance cannot
		// be reused after its last message.
		if (msgList.Count == 0)
		{
			showing = false;
			this.RemoveFromParent();
            this.Dispose();
			return;
		}

		string currentMsg = msgList[0];
		msgList.RemoveAt(0);

        Resize(currentMsg);
		showing = true;
        mLblCurrMsg.Text = currentMsg;

        // Any positive coordinate selects the caller's global point; otherwise the toast is
        // centred on the screen using the root's size.
        if (expectedX > 0 || expectedY > 0)
        {
            // Converted against the parent, where X and Y are; the root moves with the toast.
            Point2D point = new Point2D(expectedX, expectedY);
            if (Parent != null)
            {
                point = Parent.GlobalToLocal(point);
            }
            this.X = point.x;
            this.Y = point.y;
        }
        else
        {
		    this.X = (MFUI.UIStage.SCREEN_WIDTH - mRoot.Width) / 2;
		    this.Y = (MFUI.UIStage.SCREEN_HEIGHT - mRoot.Height) / 2;
        }

        DelayAction delayAction = new DelayAction();
        // Messages of 15 or more characters stay 0.5 s longer, so the default 2 s becomes 2.5 s.
        if (currentMsg.Length >= 15)
        {
            delayAction.Duration = mDelay + 0.5f;
        }
        else
        {
            delayAction.Duration = mDelay;
        }
        delayAction.ActionFinishCallBack = delegate(IActionCompment sender)
        {
            disappearing = true;
        };

        this.AddAction(delayAction);
		Alpha = 0;		// 初始为不可见的
		appearing = true;
		disappearing = false;
	}

	// 处理界面逻辑
	protected override void Update (float deltaTime)
	{
		base.Update (deltaTime);
		// Alpha changes by a fixed 0.2 per Update regardless of deltaTime. The clamp lets the == 1
		// check succeed even when float steps overshoot.
		if (appearing)
		{
			Alpha += ALPHA_STEP;
			if (Alpha > 1) Alpha = 1;
			if (Alpha == 1) appearing = false;
		}

		// The fade-out starts only after the delay callback. Reaching 0 chains straight into
		// ShowNext.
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
