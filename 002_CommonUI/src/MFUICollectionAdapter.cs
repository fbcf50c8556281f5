using CommonUI.Node;

/// <summary>
/// Makes the item nodes of a list and fills them with their data.
/// </summary>
public abstract class MFUICollectionAdapter<T>
{
    public abstract DisplayNode CreateItem();

    public abstract void ParseData(DisplayNode item, T data, int dataIndex);

    /// <summary>
    /// The "more" cell of a paged list and, in btn, the node that takes its touch. Null when the
    /// adapter has none.
    /// </summary>
    public virtual DisplayNode CreateMoreButton(out DisplayNode btn)
    {
        btn = null;
        return null;
    }
}
