/*
 * Draws an image box and then renders a camera supplied from outside through SetCamera. Dispose
 * only drops the reference; the camera is not released or destroyed here.
 */
using CommonUI.UI;
using UnityEngine;
using CommonUI.Node;
using CommonUI.Display;

namespace CommonUI.Editor.UI
{
	public class UEImageCrossBattle3d : UEImageBoxEx
	{
		private Camera camera;
		
		public UEImageCrossBattle3d ()
		{
		}

		public void SetCamera( Camera cam )
		{
			Debuger.Log( "UEImageCrossBattle3d.SetCamera" + cam );
			camera = cam;
		}


		public override void Visit (CommonUI.Display.Graphics g)
		{
			base.Visit (g);
			if (camera != null)
			{
				camera.Render ();

				
			}
		}

		public override void  Dispose ()
		{
			camera = null ;
			
			base.Dispose ();
		}

	}
}
