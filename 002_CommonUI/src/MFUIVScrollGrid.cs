/*
 * Shows a vertical-only grid of adapter-built items inside a UEScrollPan. UpdateList creates one
 * node per data item up front and sizes the pan's grid from the first node. The pan then asks for
 * nodes as cells enter view and detaches them, without disposing them, as they leave.
 */
using System;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// 纵向滚动的列表组件(不支持拖动)
/// 
/// 注意: 这是个无限滚动列表组件，item数量要超过一屏的显示数量，才能正常滚动。
/// </summary>
public class MFUIVScrollGrid<T> : MFUICollection<T> 
{
	protected int mColNum = 1;
	public int ColumnNum 
	{
		get { return mColNum; }
		set { mColNum = value; }
	}

    private bool mEnableElasticity = true;
    /// <summary>
    /// Stored for AfterInit, and applied at once if the container is already a scroll pan.
    /// </summary>
    public bool EnableElasticity { set {
            mEnableElasticity = value;
            UEScrollPan scrollPan = mContainer as UEScrollPan;
            if (scrollPan != null)
            {
                scrollPan.EnableElasticity = value;
            }
        } }

    /// <summary>
    /// 删除全部子节点
    /// </summary>
    public void RemoveAll()
    {
        this.ClearDispose();        
    }

	protected override void AfterInit ()
	{
		UEScrollPan scrollPan = mContainer as UEScrollPan;
		if (scrollPan == null)
		{
			Debuger.Log("MFUIScrollList :: The container of the list must be a UEScrollPan.");
			return;
		}
		scrollPan.EnableScrollH = false;
		scrollPan.EnableScrollV = true;
        scrollPan.EnableElasticity = mEnableElasticity;
        // Shifts the pan by the item padding on every AfterInit call.
        scrollPan.X += mItemPadding.x;
        scrollPan.Y += mItemPadding.y;

		scrollPan.OnChildEnterBounds += (gx,gy)=> {
			int pos = gy * mColNum + gx;
			// Maps the row-major cell index to a node index; a cell past the built nodes gets
			// null.
			int realPos = GlobalToVisible(pos);
			if (realPos >= mChildrenNodes.Count)
			{
				return null;
			}
			return mChildrenNodes[realPos];
		};

        scrollPan.OnChildExitBounds += (gx, gy, node) => node.RemoveFromParent(false);

		Update();
	}

	protected override void UpdateList ()
	{		
		// Clears the old nodes first; then every item is built, not just the visible ones.
		this.Clear();
		for (int i = 0; i < mDataList.Count; i++) 
		{
			DisplayNode item = mAdapter.CreateItem();
			mAdapter.ParseData(item, mDataList[i],i);
			mChildrenNodes.Add(item);
		}
		InitScollPan(mContainer as UEScrollPan);

		UpateChildrenEvent ();
	}

	protected virtual void InitScollPan(UEScrollPan scrollPan)
	{
		if (mChildrenNodes.Count > 0) {
			// Ceiling division, e.g. 7 items in 3 columns give 3 rows; the cell size comes from
			// the first node, so all items are taken to be the same size.
			int rowNum = mDataList.Count % mColNum == 0 ? mDataList.Count / mColNum : mDataList.Count / mColNum + 1;
			int colNum = mColNum;
			float cw, ch;
			cw = mChildrenNodes[0].Bounds.width;
			ch = mChildrenNodes[0].Bounds.height;
			scrollPan.Initialize(cw, ch, rowNum, colNum);
		} else {
			scrollPan.ClearGrid (false);
		}
	}
}
