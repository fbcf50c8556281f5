using System.Collections.Generic;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using SLua;

/// <summary>
/// Helpers for the MFUI widgets: text measuring, placing, replacing, cloning and drawing order.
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

    /// <summary>
    /// The text's size at the font size, wrapped at maxWidth when that is positive.
    /// </summary>
    public static Rectangle2D StringSize(string text, float maxWidth, float fontSize)
    {
        float[] size = text.StringWidth((int)fontSize);
        if (maxWidth > 0 && size[0] > maxWidth)
        {
            int lines = (int)System.Math.Ceiling(size[0] / maxWidth);
            return new Rectangle2D(maxWidth, size[1] * lines);
        }
        return new Rectangle2D(size[0], size[1]);
    }

    /// <summary>
    /// Width of the label's text at its font size.
    /// </summary>
    public static float TestLabelTextSize(CommonUI.UI.UILabel label)
    {
        return label.Text.StringWidth(label.FontSize)[0];
    }

    /// <summary>
    /// Puts node just after the label's text, at most width past the label.
    /// </summary>
    public static void AjustLabelPos(CommonUI.UI.UILabel label, DisplayNode node, int width, FontStyle style)
    {
        node.X = label.X + System.Math.Min(TestLabelTextSize(label), width);
    }

    /// <summary>
    /// Shows the image box's frame from, plays its animation, then shows frame to and calls back.
    /// </summary>
    public static void PlayAnimate(UIImageBox box, int from, int to, LuaFunction func)
    {
        box.SetImg(from);
        box.PlayAnimate(from, 1, sender =>
        {
            sender.SetImg(to);
            if (func != null)
            {
                func.call(sender);
            }
        });
    }

    /// <summary>
    /// Puts ui where display stands (its place among the siblings, position and size) and takes
    /// display out, without disposing it.
    /// </summary>
    public static void ReplaceUI(UICompment display, UICompment ui)
    {
        DisplayNode parent = display.Parent;
        if (parent == null || ui == null)
        {
            return;
        }
        ui.SetLocation(display.X, display.Y);
        ui.setSize(display.Width, display.Height);
        parent.AddChildAt(ui, parent.GetChildIndex(display));
        display.RemoveFromParent(false);
    }

    public static UICompment CloneUICompment(UICompment display)
    {
        return display.Clone() as UICompment;
    }

    /// <summary>
    /// The drawing order of two nodes of one tree: negative when n1 is drawn first (below n2),
    /// positive when after, 0 for the same node or nodes of different trees.
    /// </summary>
    public static int CompareNodeDepth(DisplayNode n1, DisplayNode n2)
    {
        List<DisplayNode> p1 = PathOf(n1);
        List<DisplayNode> p2 = PathOf(n2);
        if (p1[0] != p2[0])
        {
            return 0;
        }
        int i = 1;
        while (i < p1.Count && i < p2.Count && p1[i] == p2[i])
        {
            i++;
        }
        if (i == p1.Count || i == p2.Count)
        {
            // One holds the other: a parent is drawn before its children.
            return p1.Count - p2.Count;
        }
        DisplayNode parent = p1[i - 1];
        return parent.GetChildIndex(p1[i]) - parent.GetChildIndex(p2[i]);
    }

    // The node's ancestors from the top, the node last.
    private static List<DisplayNode> PathOf(DisplayNode node)
    {
        List<DisplayNode> path = new List<DisplayNode>();
        for (DisplayNode n = node; n != null; n = n.Parent)
        {
            path.Insert(0, n);
        }
        return path;
    }
}
