using CommonUI.Node;

/// <summary>
/// A row of item nodes: every data item gets its node, placed left to right in the container with
/// ItemPaddingX between them.
/// </summary>
public class MFUIHList<T> : MFUICollection<T>
{
    public float ItemPaddingX
    {
        get { return mItemPadding.x; }
        set { mItemPadding.x = value; }
    }

    protected override void UpdateList()
    {
        ClearDispose();
        float x = 0;
        for (int i = 0; i < mDataList.Count; i++)
        {
            DisplayNode item = mAdapter.CreateItem();
            mAdapter.ParseData(item, mDataList[i], i);
            item.X = x;
            item.Y = 0;
            mContainer.AddChild(item);
            mChildrenNodes.Add(item);
            x += MFUIVList<T>.SizeOf(item).width + mItemPadding.x;
        }
        UpateChildrenEvent();
    }
}
