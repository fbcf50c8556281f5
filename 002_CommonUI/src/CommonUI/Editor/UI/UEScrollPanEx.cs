/*
 * Extends the scroll pane with an OnInitialize hook raised before base initialization, an OnMove
 * notice on each scroll step, and a content size worked out from the unit size that the
 * four-argument Initialize stores.
 */
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.Action;
using CommonUI.Events;
using CommonUI.Editor.Tween;
using CommonUI.UI;
using UnityEngine;
namespace CommonUI.Editor.UI
{
	public class UEScrollPanEx:UEScrollPan
	{
		/* 初始化事件*/
		public UIScrollBase.UIEventHandler OnInitialize;
		public UEScrollPanEx()
		{
			
		}
		public override void Initialize()
		{
			if(OnInitialize != null)
				OnInitialize(this);
			
			base.Initialize();
		}
		private Size2D unitSize = new Size2D();
		public void Initialize(float unitWidth,float unitHeight,int rows,int columns)
		{
			unitSize.width = unitWidth;
			unitSize.height = unitHeight;
			base.Initialize(unitWidth,unitHeight,rows,columns);
		}
		protected override void OnScrolling()
		{
			if(OnMove != null)
			{
				OnMove(this);
			}
			base.OnScrolling();
		}
		public Rectangle2D GetViewPort()
		{
			return base.GetViewPort();
		}
		
		public Size2D GetContentRealSize()
		{
			Size2D realSize = new Size2D();
			int rows = GetRows();
			int cols = GetColumns();
			// Width is unit width times columns and height is unit height times rows: 80 by 100
			// units in 3 rows and 4 columns give 320 by 300. Before the four-argument Initialize
			// runs, both values are zero.
			realSize.width = unitSize.width * cols;
			realSize.height = unitSize.height * rows;
			return realSize;
		}
		
		public bool isAutoScroll(){
			return mAutoScrolling;
		}
	}
}
