/*
 * Extends the vertical scroll grid with an optional trailing cell that holds a more button.
 * InitScollPan reserves one extra grid cell when HasMore is set. The enter-bounds callback returns
 * the adapter's button for that cell and records its grid position, and UpdateList scrolls back to
 * that position after each rebuild.
 */
using System;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// 翻页式的VGrid
/// 
/// 注意: 这是个无限滚动列表组件，item数量要超过一屏的显示数量，才能正常滚动。
/// </summary>
public class MFUIVPageGrid<T> : MFUIVScrollGrid<T>
{
    /// <summary>
    /// HasMore为true时，最后一个item是一个"查看更多"按钮，委托需要在adapter中创建按钮和注册监听，此处只负责显示按钮
    /// </summary>
    public MoreButtonClickEventHandler OnMoreButtonClick;
    public delegate void MoreButtonClickEventHandler();

    /// <summary>
    /// 是否需要"查看更多"按钮
    /// </summary>
    protected bool mHasMore = false;
    public bool HasMore
    {
        get { return mHasMore; }
        set { mHasMore = value; }
    }

    protected DisplayNode mBtnMore;
    /// <summary>
    /// Grid position where the more cell last appeared; both values start at 0, and position (0,0)
    /// is never restored.
    /// </summary>
    private int mLastPosGx;
    private int mLastPosGy;

	protected override void UpdateList ()
	{
		base.UpdateList ();

        // Restores the view to the more cell only after the base rebuild has resized the grid.
        if (mLastPosGx > 0 || mLastPosGy > 0)
        {
            UEScrollPan scrollPan = mContainer as UEScrollPan;
            scrollPan.ShowAt(mLastPosGx,mLastPosGy,false);
        }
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
        // Elasticity is always turned on here, whatever the base class's EnableElasticity value.
        scrollPan.EnableElasticity = true;
        scrollPan.X += mItemPadding.x;
        scrollPan.Y += mItemPadding.y;

		scrollPan.OnChildEnterBounds += (gx,gy)=> {
            // Row-major index, e.g. 3 columns with gx 1 and gy 2 give 7; with 7 items and HasMore
            // set, that is the more cell.
            int pos = gy * mColNum + gx;

            if (mHasMore && pos == mDataList.Count)
            {
                mLastPosGx = gx;
                mLastPosGy = gy;
                DisplayNode btn = null;
                // The adapter makes a new button each time this cell enters view, and a
                // touch-begin handler is added to it then.
                mBtnMore = mAdapter.CreateMoreButton(out btn);
                if (mBtnMore == null)
                {
                    throw new Exception("the adapter of MFUIVPageGrid is not implement the CreateMoreButton method");
                }
                if (btn != null && OnMoreButtonClick != null)
                {
                    btn.OnTouchBegin += node => OnMoreButtonClick();
                }
                return mBtnMore;
            }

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

	protected override void InitScollPan(UEScrollPan scrollPan)
	{
		if (mChildrenNodes.Count > 0) {
            int totalCount = mHasMore ? mDataList.Count + 1 : mDataList.Count;
			// Ceiling division on the item count plus the more cell, e.g. 10 items with HasMore in
			// 3 columns give 4 rows.
			int rowNum = totalCount % mColNum == 0 ? totalCount / mColNum : totalCount / mColNum + 1;
			int colNum = mColNum;
			float cw, ch;
			cw = mChildrenNodes[0].Bounds.width;
			ch = mChildrenNodes[0].Bounds.height;
			scrollPan.Initialize(cw, ch, rowNum, colNum);
		} else {
			// With no items the grid is cleared, so the more cell never shows on an empty list.
			scrollPan.ClearGrid (false);
		}
	}
}
