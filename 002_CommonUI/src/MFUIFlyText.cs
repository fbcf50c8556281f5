/*
 * Shows a short message that rises and fades in and out, then removes itself. The constructor
 * sizes the bounds from the measured text. Show builds the label, queues a move action that lifts
 * the canvas by mMoveDis over mDelay seconds, starts it fully transparent and attaches it to the
 * parent. Update then fades it in, and once the move finishes it fades it out and disposes it.
 */
using System;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Action;

public class MFUIFlyText : UECanvas
{
    const int LINE_CHARACTOR_NUM = 20;
    const float DELAY_SECS = 2f;
    const float ALPHA_STEP = 0.2f;

    bool appearing = true;
    bool disappearing = false;
    
    string mMsg;
    float mMoveDis;
    float mDelay;

    UELabel mLblMsg;
    private uint mColor;
    
    /// <summary>
    /// moveDis is how far the text rises in pixels, and delay is how long the rise takes in
    /// seconds.
    /// </summary>
    public MFUIFlyText(string msg, float moveDis = 20, float delay = 0.6f)
        : base()
    {
        mMsg = msg;
        mMoveDis = moveDis;
        mDelay = delay;

        float[] size = MFUIExt.StringWidth(mMsg, 22, FontStyle.Normal);
        this.Bounds = new Rectangle2D(size[0] + 10, size[1] + 5);
    }

    private Rectangle2D CalSize(string msg)
    {
        float width = msg.Length * 28;
        float height = 30;
        return new Rectangle2D(width, height);
    }

    public void Show(DisplayNode parent, Action stopCallback, int fontSize = 22)
    {
        // With no message nothing is attached and no action is queued, so stopCallback is never
        // called.
        if (string.IsNullOrEmpty(mMsg))
        {
            return;
        }
        mLblMsg = new UELabel();
        mLblMsg.SetFontSize(fontSize);
        mLblMsg.Text = mMsg;

        float[] size = MFUIExt.StringWidth(mMsg, fontSize, FontStyle.Normal);
        mLblMsg.setSize(size[0] + 10, size[1] + 5);

        // A color of 0 counts as "not set", so the label keeps its default color.
        if (mColor > 0) 
        {
            mLblMsg.SetTextColor(mColor);
        }

        AddChild(mLblMsg);
        this.setSize(mLblMsg.Width, mLblMsg.Height);

        MoveAction actionMove = new MoveAction();
        actionMove.Duration = mDelay;
        // The target is taken from the current position, so X and Y must be set before Show is
        // called.
        actionMove.TargetX = this.X;
        actionMove.TargetY = this.Y - mMoveDis;
        actionMove.TransitionsType = 2;
        // Reaching the top only starts the fade-out; the node itself is removed later, from
        // Update.
        actionMove.ActionFinishCallBack = (sender) =>
        {
            disappearing = true;
            if (stopCallback != null)
            {
                stopCallback();
            }
        };

        AddAction(actionMove);
        // Alpha starts at 0 because appearing is already true, so Update raises it step by step.
        this.Alpha = 0;
        parent.AddChild(this);
    }

    /// <summary>
    /// Works before or after Show: the color is stored for Show and also applied to a label that
    /// already exists.
    /// </summary>
    public uint TextColor
    {
        set
        {
            mColor = value;
            if (mLblMsg != null)
            {
                mLblMsg.SetTextColor(value);
            }
        }
    }

    protected override void Update(float deltaTime)
    {
        base.Update(deltaTime);

        // The fade is counted per Update call, not per second, so at 0.2 a step it takes five
        // calls to go from 0 to 1.
        if (appearing)
        {
            Alpha += ALPHA_STEP;
            if (this.Alpha >= 1f)
            {
                appearing = false;
            }
        }
        // disappearing is set only by the move action's finish callback; once Alpha reaches 0 the
        // node detaches and disposes itself.
        if (disappearing)
        {
            Alpha -= ALPHA_STEP;
            if (this.Alpha <= 0f)
            {
                this.RemoveFromParent(false);
                this.Dispose();
            }
        }
    }
}
