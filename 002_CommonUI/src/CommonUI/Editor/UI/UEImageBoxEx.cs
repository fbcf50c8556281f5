/*
 * Adds an anchor, a rotation and a scale to an image box and applies them while drawing, so the
 * image turns and scales about its anchor point. The properties and the Get/Set methods read and
 * write the same fields.
 */
using UnityEngine;
using CommonUI.Gemo;
using CommonUI.Display;
using CommonUI.Node;

namespace CommonUI.Editor.UI
{
    public class UEImageBoxEx : UEImageBox, IRotateable
	{
		public UEImageBoxEx()
		{

        }
        private Point2D mAnchorPoint = new Point2D(0, 0);

		public Point2D AnchorPoint
		{
			get
			{
				return mAnchorPoint;
			}
			set
			{
				mAnchorPoint = value;
			}
		}
        private float mRotate = 0;

		public float Rotate
		{
			get
			{
				return mRotate;
			}
			set
			{
				mRotate = value;
			}
		}

		private float mScaleX = 1;

		public float Scale
		{
			get
			{
				return mScaleX;
			}
			// Scale writes both axes but reads back ScaleX only.
			set
			{
				mScaleX = value;
				mScaleY = value;
			}
		}
		public float ScaleX
		{
			get
			{
				return mScaleX;
			}
			set
			{
				mScaleX = value;
			}
		}

		private float mScaleY = 1;
		
		public float ScaleY
		{
			get
			{
				return mScaleY;
			}
			set
			{
				mScaleY = value;
			}
		}
		
        public void SetAnchorPoint(float x, float y)
        {
			mAnchorPoint.x = x;
			mAnchorPoint.y = y;
        }
		
        public override void Visit(CommonUI.Display.Graphics g)
        {
			// Translating to the anchor, rotating and scaling, then translating back keeps the
			// anchor fixed. With anchor (50, 50) and scale 2, local (0, 0) draws at (-50, -50)
			// while (50, 50) stays put. The push and pop keep this transform away from nodes drawn
			// after this one.
			g.pushTransform();
			g.translate(AnchorPoint.x, AnchorPoint.y);
			if(Rotate != 0)
			{
            	g.rotate(Rotate);
			}
			if(ScaleX != 1 || ScaleY != 1)
			{
				g.scale(ScaleX,ScaleY);
			}
			g.translate(-AnchorPoint.x, -AnchorPoint.y);
            base.Visit(g);
			g.popTransform();
        }

		public void SetScaleX(float value)
		{
			ScaleX = value;
		}

		public void SetScaleY(float value)
		{
			ScaleY = value;
		}

		public void SetRotate(float value)
		{
			Rotate = value;
		}

		public float GetScaleX()
		{
			return ScaleX;
		}

		public float GetScaleY()
		{
			return ScaleY;
		}

		public float GetRotate()
		{
			return Rotate;
		}
	}
}
