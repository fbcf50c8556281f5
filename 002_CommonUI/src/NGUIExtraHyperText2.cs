using UnityEngine;

/// <summary>
/// Hyper text shown in a panelBox-size panel: its lines as given, at fontSize a character; the
/// second panel control scrolls it with scrollbars drawn from the settings here.
/// </summary>
public class NGUIExtraHyperText2 : MonoBehaviour
{
    public string text = string.Empty;
    public int fontSize = 16;
    public Vector2 panelBox = new Vector2(200, 100);
    public float scrollbarWidth = 10;
    public float scrollbarHeight = 10;
    public UIAtlas scrollbarButtonAtlas;
    public string scrollbarBackgroundName;
    public Color scrollbarBackgroundColor = Color.white;
    public string scrollbarButtonName;
    public Color scrollbarButtonColor = Color.white;

    /// <summary>
    /// Width of the longest line.
    /// </summary>
    public float lineWidth
    {
        get
        {
            int longest = 0;
            foreach (string line in (text ?? string.Empty).Split('\n'))
            {
                longest = Mathf.Max(longest, line.Length);
            }
            return longest * fontSize;
        }
    }

    public float totalHeight
    {
        get { return (text ?? string.Empty).Split('\n').Length * fontSize; }
    }
}
