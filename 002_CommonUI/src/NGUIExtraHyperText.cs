using UnityEngine;

/// <summary>
/// Hyper text shown in a box of dialogbox size: its lines as given, at fontSize a character. The
/// panel control scrolls it with sliders drawn from the slider settings here.
/// </summary>
public class NGUIExtraHyperText : MonoBehaviour
{
    public string text = string.Empty;
    public int fontSize = 16;
    public Vector2 dialogbox = new Vector2(200, 100);
    public float sliderWidth = 10;
    public float sliderHeight = 10;
    public UIAtlas sliderButtonAtlas;
    public string sliderBackgroundName;
    public Color sliderBackgroundColor = Color.white;
    public string sliderButtonName;
    public Color sliderButtonColor = Color.white;

    /// <summary>
    /// Width of the longest line.
    /// </summary>
    public float remainingWidth
    {
        get { return Size().x; }
    }

    public float TotalHeight
    {
        get { return Size().y; }
    }

    private Vector2 Size()
    {
        int longest = 0;
        string[] lines = (text ?? string.Empty).Split('\n');
        foreach (string line in lines)
        {
            longest = Mathf.Max(longest, line.Length);
        }
        return new Vector2(longest * fontSize, lines.Length * fontSize);
    }
}
