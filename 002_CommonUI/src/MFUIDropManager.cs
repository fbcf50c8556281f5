/*
 * Runs a drag of a cloned grid item across a touch canvas. BeginDrop puts a DropCanvas over the
 * context's bounds on its stage and places a 0.8-scale clone of the dragged node where the node
 * sits. The canvas then moves the clone with each touch. When the touch ends or leaves the canvas,
 * the slot under the drag point is found in the context's grid list and passed to ChildDrop, and
 * EndDrop clears the drag state. One shared instance serves all contexts, with one drag at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using CommonUI.Gemo;
using CommonUI.Events;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Display;


public class MFUIDropManager  {
    /// <summary>
    /// Created lazily by GetInstance and cleared by Dispose, so the next GetInstance builds a new
    /// manager and canvas.
    /// </summary>
    private static MFUIDropManager mInstance = null;
    private MFUIDropManager()
    {
        mCanvas = new DropCanvas();
    }
    private DropCanvas mCanvas;
    private List<DisplayNode> mGridList;
    private MFUIIDrop mContext;
    private bool mIsBeginDrop;
    private DisplayNode mMirrorObject;

    public static MFUIDropManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new MFUIDropManager();
        }
        return mInstance;
    }
	
    public void BeginDrop(MFUIIDrop context, DisplayNode node)
    {
        if (context == null)
        {
            throw new System.Exception("DropManager interface can not be null");
        }      
        // A BeginDrop during a running drag is ignored, so the first context keeps the canvas
        // until EndDrop.
        if (!mIsBeginDrop)
        {
            mContext = context;            
            mCanvas.OnTouchEnd = OnCanvasMouseLeave;
			mCanvas.OnTouchOut = OnCanvasMouseLeave;
			// The canvas joins the stage before the clone is made, because CreateMirrorObject
			// converts the node's global position into canvas space.
			mContext.GetStage().AddChild(mCanvas);
            mGridList = mContext.GetGridList();

            mMirrorObject = CreateMirrorObject(node);
            mCanvas.Bounds = new Rectangle2D(mContext.GetBounds());
			MFUI.UIStage.Instance.SetTouchBeginTarget(mCanvas);
            // Adding through DropCanvas.AddChild also sets the drag offsets from the clone's size.
            mCanvas.AddChild(mMirrorObject);
            mIsBeginDrop = true;
        }
    }

    /// <summary>
    /// Can be called when no drag is running. It only resets fields and detaches the canvas, which
    /// is kept for the next drag.
    /// </summary>
    public void EndDrop()
    {
        mContext = null;
        mMirrorObject = null;		
        if (mCanvas != null)
        {
            mCanvas.RemoveAllChildren(true);
            mCanvas.RemoveFromParent(false);
            mCanvas.OnTouchClick = null;
            mCanvas.OnTouchOut = null;
        }
        if (mGridList != null)
        {
            mGridList = null;
        }
        mIsBeginDrop = false;
    }

    protected virtual DisplayNode CreateMirrorObject(DisplayNode node)
    {
        // The node's position is in its parent's space, so it is taken to global space through the
        // parent and then into canvas space.
        Point2D point = node.Parent.LocalToGlobal(new Point2D(node.X, node.Y));
        DisplayNode mirrorNode = node.Clone();
        mirrorNode.ScaleX = 0.8f;
        mirrorNode.ScaleY = 0.8f;
        mirrorNode.TouchStopHere = true;
        Point2D localPos = mCanvas.GlobalToLocal(point);
        mirrorNode.X = localPos.x;
        mirrorNode.Y = localPos.y;
        return mirrorNode;
    }

    private void OnCanvasMouseLeave(DisplayNode sender)
    {
        if (mContext != null)
        {
            Point2D mousePos = null;
            // dropTarget and mousePos are null when no slot lies under the point; ChildDrop is
            // called with them either way.
            DisplayNode dropTarget = FindGridByPosition(mGridList, mMirrorObject, out mousePos);
            mContext.ChildDrop(dropTarget, mousePos);
            EndDrop();
        }
    }

    private DisplayNode FindGridByPosition(List<DisplayNode> list, DisplayNode obj, out Point2D mousePos)
    {
        mousePos = null;
        if (list == null)
        {
            return null;
        }
        Point2D globalPoint = null;
        // Adding the offsets back gives the touch point, because TouchMove placed the clone at the
        // touch minus the offsets. A 100 by 50 clone has offsets of 60 and 30, so a touch at
        // canvas (300, 200) puts the clone at (240, 170) and tests (300, 200).
        globalPoint = mCanvas.LocalToGlobal(new Point2D(obj.X + mCanvas.mHorOffset, obj.Y + mCanvas.mVerOffset));
        var listLen = list.Count;
        for (var i = 0; i < listLen; i++)
        {
            // Returns the first slot in list order whose global bounds contain the point. Later
            // slots that overlap it are not tested.
            // A slot's bounds hold its position in its parent, so they are converted from the
            // parent's space.
            Rectangle2D rect = list[i].Parent != null ? list[i].Parent.LocalToGlobal(list[i].Bounds) : list[i].Bounds;
            if (rect.contains(globalPoint.x, globalPoint.y))
            {
                mousePos = new Point2D(globalPoint.x, globalPoint.y);
                return list[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Ends any drag, removes the canvas and clears the shared instance.
    /// </summary>
    public void Dispose()
    {
        EndDrop();
        if (mCanvas != null)
        {
            mCanvas.RemoveFromParent(true);
            mCanvas = null;
        }
        mInstance = null;
    }
}

/// <summary>
/// Overlay that holds one dragged clone and keeps it offset from the touch point by 0.6 of the
/// clone's width and height.
/// </summary>
internal class DropCanvas : UICanvas
{
    private DisplayNode mMirrorObject;
    public float mHorOffset = 0;
    public float mVerOffset = 0;
    #region Initialization
    public DropCanvas()
    {
        EnableChildren = false;
    }
	
    #endregion
    #region DisplayNode Functions

    public override void TouchMove(MFTouch touch)
    {
		UpdateObjectPosition(touch.GlobalX, touch.GlobalY);
    }
    #endregion

	/// <summary>
	/// Each added child replaces mMirrorObject and resets the offsets from its Bounds.
	/// </summary>
	public override void AddChild(DisplayNode child)
    {
        mMirrorObject = child;
        mHorOffset = mMirrorObject.Bounds.width * 1.2f * 0.5f;
        mVerOffset = mMirrorObject.Bounds.height * 1.2f * 0.5f;
        base.AddChild(mMirrorObject);
    }
	
    private void UpdateObjectPosition(float gx, float gy)
    {
        // Touch moves that arrive before a clone is added are ignored.
        if (mMirrorObject == null)
        {
            return;
        }
        Point2D localPoint = new Point2D(gx, gy);
        localPoint = GlobalToLocal(localPoint);
        float x = localPoint.x - mHorOffset;
        float y = localPoint.y - mVerOffset;
        mMirrorObject.X = x;
        mMirrorObject.Y = y;
    }
}
