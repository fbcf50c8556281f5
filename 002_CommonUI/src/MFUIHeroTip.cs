/*
 * Builds a tooltip in the constructor: a 60-pixel header with an icon and two labels, above a
 * panel holding the tip wrapped into fixed-length lines, both inside a stretched background. Show
 * places it above and to the left of a target control and adds it to the target's parent. The
 * tooltip removes itself the first time the target's touch ends or moves out. Height reports the
 * full stacked height that Show uses for placement.
 */
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Gemo;

public class MFUIHeroTip : DisplayNode
{
    private float mWidth;
    private float mHeight;
    private UICompment mTarget;

    private int mCharNumPerLine = 15;
    private int mFontSize = 22;

    public MFUIHeroTip(string tip = "")
        : base(string.Empty)
    {
        // The width is fixed at 15 × (22 − 4) = 270, and the height is 24 per line; for example,
        // 40 characters take 3 lines, so 72.
        Size2D charSize = CalCharsSize(tip);

        UECanvas canvas = new UECanvas();
        canvas.setSize(charSize.width + 10, 60);
        canvas.TouchPassHere = true;

        UEImageBox imgBox = new UEImageBox();
        imgBox.setSize(44, 44);
        imgBox.X = 10;
        imgBox.Y = 8;
        imgBox.SetImage(LoaderUtils.LoadImage("/login/", "login_new"), null);
        canvas.AddChild(imgBox);
        
        UELabel lblName = new UELabel();
        // The name label takes the header width minus the icon and a 10-pixel margin, and half the
        // header height minus 5.
        lblName.setSize(canvas.Width - imgBox.Width - 10, canvas.Height/2-5);
        lblName.X = imgBox.Width + 40;
        lblName.Y = 5;
        lblName.SetFontSize(mFontSize);
        lblName.Text = LangManager.GetMsg(LangMsgType.Detail, "common_38");
        canvas.AddChild(lblName);

        UELabel lblLv = new UELabel();
        lblLv.setSize(lblName.Width, lblName.Height);
        lblLv.X = lblName.X + 2;
        lblLv.Y = lblName.Height + 5;
        lblLv.SetFontSize(mFontSize);
        // The level label's text is fixed and does not depend on tip.
        lblLv.Text = "LV："+60;
        canvas.AddChild(lblLv);
        
        UETextBox textBox = new UETextBox();
        textBox.setSize(charSize.width, charSize.height);
        textBox.SetFontSize(mFontSize);
        // Line breaks are inserted every 15 characters, so the line count matches the one
        // CalCharsSize used for the height.
        textBox.Text = this.HandleText(tip);
        textBox.TouchPassHere = true;
        textBox.X = 5;

        UECanvas canvas2 = new UECanvas();
        canvas2.setSize(charSize.width + 10, charSize.height + 10);
        canvas2.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_zongsedi"), UILayoutStyle.Style.STYLE_CENTER, 8);
        canvas2.AddChild(textBox);
        canvas2.TouchPassHere = true;

        UECanvas canvas3 = new UECanvas();
        // The background is as tall as the header and the text panel together, and the panel sits
        // directly under the header.
        canvas3.setSize(charSize.width + 10, canvas2.Height + canvas.Height);
        canvas3.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_tongyongbantouming50"), UILayoutStyle.Style.STYLE_IMAGE_STRETCH_SVR_REPEAT, 22);
        canvas3.TouchPassHere = true;

        canvas.Y = 0;
        canvas2.Y = canvas.Height;

        canvas3.AddChild(canvas);
        canvas3.AddChild(canvas2);

        mWidth = canvas3.Width;
        mHeight = canvas3.Height;

        this.AddChild(canvas3);
    }

    public void Show(UICompment target)
    {
        this.X = target.X - 20;
        // Placed one full tooltip height plus 10 above the target, in the target parent's
        // coordinates; the target must have a parent.
        this.Y = target.Y - this.Height - 10;

        mTarget = target;
        target.OnTouchEnd += OnTargetTouchRelease;
        target.OnTouchOut += OnTargetTouchRelease;
        target.Parent.AddChild(this);
    }

    /// <summary>
    /// Both handlers are unsubscribed on the first release, so the tooltip is removed and disposed
    /// only once.
    /// </summary>
    private void OnTargetTouchRelease(object sender)
    {
        if (mTarget != null)
        {
            mTarget.OnTouchEnd -= OnTargetTouchRelease;
            mTarget.OnTouchOut -= OnTargetTouchRelease;
            mTarget = null;
        }
        this.RemoveFromParent(true);
    }

    private Size2D CalCharsSize(string tip)
    {
        float width = mCharNumPerLine * (mFontSize - 4);
        // Rounds up, so 16 characters take 2 lines; an empty tip gives 0 lines and a panel of
        // height 0.
        int lineNum = tip.Length % mCharNumPerLine == 0 ? tip.Length / mCharNumPerLine : (tip.Length / mCharNumPerLine + 1);
        float height = lineNum * (mFontSize + 2);
        return new Size2D(width, height);
    }

    private string HandleText(string originalTxt)
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        while (originalTxt.Length > mCharNumPerLine)
        {
            string tempTxt = originalTxt.Substring(0, mCharNumPerLine);
            builder.Append(tempTxt).Append("\n");
            originalTxt = originalTxt.Substring(mCharNumPerLine);
        }
        builder.Append(originalTxt);
        return builder.ToString();
    }

    public float Height
    {
        get { return mHeight; }
    }
}
