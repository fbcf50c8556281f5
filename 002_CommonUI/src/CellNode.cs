using CommonUI.UI;

/// <summary>
/// A row of a list whose cells are reused: the pool it goes back to and the data index it shows.
/// </summary>
public class CellNode : UICanvas
{
    public CellPool container;
    public int index;
}
