/*
 * Shows a quest notice message in a label over a background sized to the text. setup only stores
 * the message and colours; starting then calls setText, which wraps the text, sets the label and
 * resizes the background to the printed size.
 */
using UnityEngine;

public class NGUIExtraQuestNoticeBoard : NGUIExtraSubWidget
{
    private UILabel labText;
    /// <summary>
    /// Message as last given, unwrapped; getText returns this rather than the wrapped label text.
    /// </summary>
    private string msg;
    private UnityEngine.Transform panelTr;
    private UISprite sprBackground;

    public string getText()
    {
        return this.msg;
    }

    protected override void initialize()
    {
        base.initialize();
        this.panelTr = base.getChildControl<UnityEngine.Transform>("panel", 0, null);
        this.labText = base.getChildControl<UILabel>("lab_text", 0, null);
        UnityEngine.Transform parent = base.getChildControl<UnityEngine.Transform>("background", 0, null);
        if (parent != null)
        {
            this.sprBackground = base.getChildControl<UISprite>("spr_beijing", 0, parent);
        }
    }

    public void setBackgroundColor(Color backgroundColor)
    {
        // Color.clear means keep the current colour; setTextColor follows the same rule.
        if ((this.sprBackground != null) && (backgroundColor != Color.clear))
        {
            this.sprBackground.color = backgroundColor;
        }
    }

    public void setText(string text)
    {
        if (this.labText != null)
        {
            // msg is stored only when there is a label to show it.
            this.msg = text;
            // WrapText and CalculatePrintedSize use NGUIText's current settings, which this method
            // sets from the label first.
            this.labText.UpdateNGUIText();
            NGUIText.WrapText(text, out text);
            this.labText.text = text;
            Vector2 vector = NGUIText.CalculatePrintedSize(text);
            vector.x *= this.labText.transform.localScale.x;
            vector.y *= this.labText.transform.localScale.y;
            if (this.sprBackground != null)
            {
                // The printed size is scaled by the label's scale and padded by 16 on each axis:
                // 100 by 20 at scale 1 gives a background of 116 by 36.
                this.sprBackground.transform.localScale = new Vector3(vector.x + 16f, vector.y + 16f, this.sprBackground.transform.localScale.z);
            }
        }
    }

    public void setup(string msg, Color textColor, Color backgroundColor)
    {
        // Only stored here; the label is filled from it when starting runs.
        this.msg = msg;
        this.setTextColor(textColor);
        this.setBackgroundColor(backgroundColor);
    }

    public void setTextColor(Color textColor)
    {
        if ((this.labText != null) && (textColor != Color.clear))
        {
            this.labText.color = textColor;
        }
    }

    protected override void starting()
    {
        base.starting();
        this.setText(this.msg);
    }

    protected override void terminate()
    {
        base.terminate();
    }

    public UnityEngine.Transform PanelTr
    {
        get
        {
            return this.panelTr;
        }
    }
}
