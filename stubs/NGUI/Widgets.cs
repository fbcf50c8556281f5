// Stand-in for NGUI: the widgets (label, sprite, texture), panel, root, anchor and draw-call
// settings, as components that hold their state, and the localization tables.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    private float mAlpha = 1f;

    public virtual float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }
}

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public int depth;
    public int width = 100;
    public int height = 100;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = Mathf.Clamp01(value); }
    }
}

public class UIFont : MonoBehaviour
{
}

public class UIAtlas : MonoBehaviour
{
}

public class UILabel : UIWidget
{
    private string mText = string.Empty;

    public UIFont bitmapFont;
    public int fontSize = 16;

    public string text
    {
        get { return mText; }
        set { mText = value ?? string.Empty; }
    }

    // Puts this label's font size and width into NGUIText's shared settings.
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = fontSize;
        NGUIText.rectWidth = width;
    }
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Material material;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

    // Takes the texture's size scaled by the visible part of it.
    public void MakePixelPerfect()
    {
        if (mainTexture != null)
        {
            width = Mathf.RoundToInt(mainTexture.width * uvRect.width);
            height = Mathf.RoundToInt(mainTexture.height * uvRect.height);
        }
    }
}

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None,
        TextureMask,
        SoftClip,
        ConstrainButDontClip,
    }
}

public class UIPanel : UIRect
{
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    // Centre x, y and size x, y of the clip area.
    public Vector4 baseClipRegion;
}

// The top of the UI: keeps the screen-height scaling.
public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;

    public int activeHeight
    {
        get { return manualHeight; }
    }

    // UI units per screen pixel.
    public float pixelSizeAdjustment
    {
        get { return Screen.height > 0 ? (float)activeHeight / Screen.height : 1f; }
    }
}

public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    public Side side = Side.Center;
}

public static class Localization
{
    // Tables by language, then key.
    public static Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

    // The chosen language is kept in PlayerPrefs ("Language"), so the next start selects it again.
    public static string language
    {
        get { return PlayerPrefs.GetString("Language", "Chinese"); }
        set { PlayerPrefs.SetString("Language", value); }
    }

    public static string[] knownLanguages
    {
        get
        {
            if (tables.Count == 0)
            {
                Load();
            }
            string[] names = new string[tables.Count];
            tables.Keys.CopyTo(names, 0);
            return names;
        }
    }

    // Reads the tables from the "Localization" text asset, as NGUI does: a header "KEY,<language>,..."
    // and a line "key,<text>,..." per key.
    private static void Load()
    {
        TextAsset asset = Resources.Load("Localization", typeof(TextAsset)) as TextAsset;
        if (asset == null)
        {
            return;
        }
        string[] lines = asset.text.Replace("\r", "").Split('\n');
        string[] header = lines[0].Split(',');
        for (int i = 1; i < header.Length; i++)
        {
            Dictionary<string, string> table = new Dictionary<string, string>();
            for (int j = 1; j < lines.Length; j++)
            {
                string[] cells = lines[j].Split(',');
                if (cells.Length > i)
                {
                    table[cells[0]] = cells[i];
                }
            }
            tables[header[i]] = table;
        }
    }
}

// Text layout with the current settings: a fixed-width font of fontSize, wrapped at rectWidth.
public static class NGUIText
{
    public static int fontSize = 16;
    public static int rectWidth = 1000000;

    // Inserts line breaks so no line is wider than rectWidth. True if nothing had to be cut.
    public static bool WrapText(string text, out string finalText)
    {
        int perLine = Mathf.Max(1, rectWidth / Mathf.Max(1, fontSize));
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        int column = 0;
        foreach (char c in text ?? string.Empty)
        {
            if (c == '\n')
            {
                column = 0;
            }
            else if (column == perLine)
            {
                sb.Append('\n');
                column = 0;
            }
            if (c != '\n')
            {
                column++;
            }
            sb.Append(c);
        }
        finalText = sb.ToString();
        return true;
    }

    public static Vector2 CalculatePrintedSize(string text)
    {
        string[] lines = (text ?? string.Empty).Split('\n');
        int longest = 0;
        foreach (string line in lines)
        {
            longest = Mathf.Max(longest, line.Length);
        }
        return new Vector2(longest * fontSize, lines.Length * fontSize);
    }
}
