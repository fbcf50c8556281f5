using CommonUI.Display;

/// <summary>
/// Text measuring for the MFUI widgets.
/// </summary>
public class MFUIExt
{
    /// <summary>
    /// Width and height of the text at the font size; the style does not change the size.
    /// </summary>
    public static float[] StringWidth(string text, int fontSize, FontStyle style)
    {
        return text.StringWidth(fontSize);
    }
}
