using System.Collections.Generic;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// A column of item nodes: every data item gets its node, placed top to bottom with ItemPaddingY
/// between them. In a scroll pane the nodes go into its content and the content grows to hold them.
/// </summary>
public class MFUIVList<T> : MFUICollection<T>
{
    public float ItemPaddingY
    {
        get { return mItemPadding.y; }
        set { mItemPadding.y = value; }
    }

    public List<DisplayNode> GetAllChildren()
    {
        return mChildrenNodes;
    }

    protected override void UpdateList()
    {
        ClearDispose();
        UIScrollBase pan = mContainer as UIScrollBase;
        DisplayNode parent = pan != null ? pan.GetmContainer() : mContainer;
        float y = 0;
        for (int i = 0; i < mDataList.Count; i++)
        {
            DisplayNode item = mAdapter.CreateItem();
            mAdapter.ParseData(item, mDataList[i], i);
            item.X = 0;
            item.Y = y;
            parent.AddChild(item);
            mChildrenNodes.Add(item);
            y += SizeOf(item).height + mItemPadding.y;
        }
        if (pan != null)
        {
            pan.ContentHeight = System.Math.Max(pan.ContentHeight, y);
        }
        UpateChildrenEvent();
    }

    /// <summary>
    /// The size of an item node: its own for a component, else its bounds.
    /// </summary>
    public static Size2D SizeOf(DisplayNode node)
    {
        UICompment ui = node as UICompment;
        if (ui != null)
        {
            return new Size2D(ui.Width, ui.Height);
        }
        Rectangle2D b = node.Bounds;
        return b == null ? new Size2D(0, 0) : new Size2D(b.width, b.height);
    }
}
