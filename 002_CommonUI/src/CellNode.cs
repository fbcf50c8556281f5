using CommonUI.UI;

/// <summary>
/// Interim (issue 9 owns CellNode): a cell of a scroll pane, built from a layout part, that its
/// pool hands out again once it has left the view.
/// </summary>
public class CellNode : UICompment
{
    /// <summary>The cell's own copy of its layout part.</summary>
    public UICompment root;

    /// <summary>The pool the cell goes back to.</summary>
    public CellPool container;

    /// <summary>The row or item the cell shows now.</summary>
    public int index;
}
