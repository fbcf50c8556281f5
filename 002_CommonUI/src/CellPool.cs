using System.Collections.Generic;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// The cells a grid pane has let go, kept for the rows that come into view next. A cell comes
/// back here when it leaves the pane, if its container is this pool.
/// </summary>
public class CellPool
{
    private readonly List<CellNode> mFree = new List<CellNode>();

    public CellPool(UIScrollPan pan)
    {
        pan.OnChildExitBounds += (gx, gy, node) =>
        {
            CellNode cell = node as CellNode;
            if (cell != null && cell.container == this && !mFree.Contains(cell))
            {
                mFree.Add(cell);
            }
        };
    }

    /// <summary>
    /// A free cell for the row (the one that showed it last when there is one), or null when
    /// none is free and the caller makes one.
    /// </summary>
    public CellNode Get(int index)
    {
        if (mFree.Count == 0)
        {
            return null;
        }
        CellNode cell = mFree.Find(c => c.index == index) ?? mFree[0];
        mFree.Remove(cell);
        return cell;
    }

    public void Dispose()
    {
        foreach (CellNode cell in mFree)
        {
            cell.Dispose();
        }
        mFree.Clear();
    }
}
