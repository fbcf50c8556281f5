using System.Collections.Generic;
using System.Text.RegularExpressions;
using CommonUI.Display.Text;
using UnityEngine;

/// <summary>
/// UI helpers.
/// </summary>
public static class UIUtils
{
    /// <summary>
    /// The player's head image and frame, from the role's "head~frame"; the frame is null when the
    /// role has none.
    /// </summary>
    public static string[] GetMineHeadImgBorder()
    {
        string head = GameDataManager.Instance.roleData.roleView.head ?? "";
        string[] parts = head.Split('~');
        return new string[] { parts[0], parts.Length > 1 ? parts[1] : null };
    }

    /// <summary>
    /// Rich text from the small HTML the screens write: each &lt;font size='24' color='rrggbbaa'&gt;
    /// run keeps its size and colour, &lt;br/&gt; breaks the line, other tags are dropped. With args,
    /// the text is first formatted with them.
    /// </summary>
    public static AttributedString FormatHtmlText(string html, object[] args = null, bool keepSpaces = false)
    {
        if (args != null && args.Length > 0)
        {
            html = string.Format(html, args);
        }
        AttributedString text = new AttributedString();
        Stack<TextAttribute> fonts = new Stack<TextAttribute>();
        fonts.Push(new TextAttribute());
        foreach (Match m in Regex.Matches(html ?? string.Empty, "<[^>]*>|[^<]+"))
        {
            string part = m.Value;
            if (!part.StartsWith("<"))
            {
                text.Append(keepSpaces ? part : part.Trim('\r', '\n'), fonts.Peek());
            }
            else if (part.StartsWith("<font"))
            {
                TextAttribute font = new TextAttribute();
                font.FontSize = fonts.Peek().FontSize;
                font.FontColor = fonts.Peek().FontColor;
                Match size = Regex.Match(part, "size='?\"?(\\d+)");
                Match color = Regex.Match(part, "color='?\"?([0-9a-fA-F]{8})");
                if (size.Success)
                {
                    font.FontSize = int.Parse(size.Groups[1].Value);
                }
                if (color.Success)
                {
                    font.FontColor = System.Convert.ToUInt32(color.Groups[1].Value, 16);
                }
                fonts.Push(font);
            }
            else if (part.StartsWith("</font") && fonts.Count > 1)
            {
                fonts.Pop();
            }
            else if (part.StartsWith("<br"))
            {
                text.Append("\n", fonts.Peek());
            }
        }
        return text;
    }

    /// <summary>
    /// Whether the animation holds a clip of that name.
    /// </summary>
    public static bool ActionExist(Animation animation, string name)
    {
        return animation != null && animation.GetClip(name) != null;
    }
}
