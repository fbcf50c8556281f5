using System.Collections.Generic;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// Keeps the cells that left a scroll pane's view so that rows coming into view reuse them.
/// </summary>
public class CellPool
{
    private List<CellNode> mFree = new List<CellNode>();

    public CellPool(UIScrollPan pan)
    {
        pan.OnChildExitBounds += OnExit;
    }

    private void OnExit(int gx, int gy, DisplayNode node)
    {
        CellNode cell = node as CellNode;
        if (cell != null && cell.container == this && !mFree.Contains(cell))
        {
            mFree.Add(cell);
        }
    }

    /// <summary>A free cell (the one last showing this index if free), or null when none is free.</summary>
    public CellNode Get(int index)
    {
        if (mFree.Count == 0)
        {
            return null;
        }
        CellNode cell = mFree.Find(c => c.index == index) ?? mFree[mFree.Count - 1];
        mFree.Remove(cell);
        return cell;
    }

    public void Dispose()
    {
        foreach (CellNode cell in mFree)
        {
            if (!cell.IsDispose)
            {
                cell.Dispose();
            }
        }
        mFree.Clear();
    }
}
