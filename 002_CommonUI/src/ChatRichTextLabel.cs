using CommonUI.Editor.UI;

/// <summary>
/// A rich-text label (as chat lines use) whose text wraps at a set width.
/// </summary>
public class ChatRichTextLabel : UETextBoxHtml
{
    public void SetWidth(int width)
    {
        RichTextLayer.SetWidth(width);
    }
}
