using System.Collections.Generic;
using CommonUI.Gemo;
using CommonUI.Node;

/// <summary>
/// A list of data shown as item nodes in a container; the adapter makes and fills the nodes, and a
/// subclass places them.
/// </summary>
public abstract class MFUICollection<T>
{
    public delegate void ItemClickHandler(DisplayNode item, T data, int index);

    /// <summary>
    /// Raised when an item node is clicked, with its data and index.
    /// </summary>
    public ItemClickHandler OnItemClick;

    protected DisplayNode mContainer;
    protected Point2D mItemPadding = new Point2D(0, 0);
    protected List<T> mDataList = new List<T>();
    protected MFUICollectionAdapter<T> mAdapter;
    protected List<DisplayNode> mChildrenNodes = new List<DisplayNode>();

    public void Init(List<T> data, MFUICollectionAdapter<T> adapter, DisplayNode container)
    {
        mDataList = data ?? new List<T>();
        mAdapter = adapter;
        mContainer = container;
        AfterInit();
    }

    /// <summary>
    /// Shows new data with the same adapter and container.
    /// </summary>
    public void ResetData(List<T> data)
    {
        mDataList = data ?? new List<T>();
        Update();
    }

    public void Update()
    {
        if (mContainer != null && mAdapter != null)
        {
            UpdateList();
        }
    }

    protected virtual void AfterInit()
    {
        Update();
    }

    protected abstract void UpdateList();

    /// <summary>
    /// The index among the item nodes of a data index; every item has its node here.
    /// </summary>
    protected virtual int GlobalToVisible(int pos)
    {
        return pos;
    }

    /// <summary>
    /// Drops the item nodes from the list and from their parent, keeping them alive.
    /// </summary>
    protected void Clear()
    {
        foreach (DisplayNode node in mChildrenNodes)
        {
            node.RemoveFromParent(false);
        }
        mChildrenNodes.Clear();
    }

    protected void ClearDispose()
    {
        foreach (DisplayNode node in mChildrenNodes)
        {
            node.RemoveFromParent(true);
        }
        mChildrenNodes.Clear();
    }

    /// <summary>
    /// Hooks each item node's click to OnItemClick.
    /// </summary>
    protected void UpateChildrenEvent()
    {
        for (int i = 0; i < mChildrenNodes.Count; i++)
        {
            int index = i;
            mChildrenNodes[i].OnTouchClick += node =>
            {
                if (OnItemClick != null && index < mDataList.Count)
                {
                    OnItemClick(node, mDataList[index], index);
                }
            };
        }
    }
}
