/*
 * Plays a zoom pulse on a UI component. The component moves into a temporary canvas anchored at
 * its centre, and the canvas scales up to 3 and back to 1 over two 0.2 second actions. The
 * component then returns to its old parent, child index and location, and the canvas is removed.
 */
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.Resource;
using CommonUI.UI;
using MFUI;
using UnityEngine;

public static class UIEffects
{
	public static void ZoomInOut(UICompment ui)
	{
		// The index is read before the wrapper is added to the parent, so it is the component's
		// original slot.
		int index = ui.Parent.GetChildIndex(ui);
		CommonUI.Editor.UI.UECanvasEx effectCav = new CommonUI.Editor.UI.UECanvasEx();
		ui.Parent.AddChild(effectCav);
		effectCav.setSize(ui.Width, ui.Height);
		effectCav.SetLocation(ui.X, ui.Y);
		effectCav.AnchorPoint.x = ui.Width / 2;
		effectCav.AnchorPoint.y = ui.Height / 2;

		ui.RemoveFromParent(false);
		effectCav.AddChild(ui);
		// Zeroed because the wrapper now carries the original location.
		ui.X = 0;
		ui.Y = 0;

		ScaleActionEx scaleAction = new ScaleActionEx();
		scaleAction.ScaleX = 3;
		scaleAction.ScaleY = 3;
		scaleAction.Duration = 0.2f;
		scaleAction.TransitionsType = 2;
		scaleAction.ActionFinishCallBack = delegate (IActionCompment sender)
		{
			ScaleActionEx scaleAction2 = new ScaleActionEx();
			scaleAction2.ScaleX = 1;
			scaleAction2.ScaleY = 1;
			scaleAction2.Duration = 0.2f;
			scaleAction2.TransitionsType = 1;
			scaleAction2.ActionFinishCallBack = delegate (IActionCompment s)
			{
				// The wrapper still sits at the component's original position, since only its
				// scale changed.
				ui.RemoveFromParent(false);
				effectCav.Parent.AddChildAt(ui, index);
				ui.SetLocation(effectCav.X, effectCav.Y);
				effectCav.RemoveFromParent(true);
			};
			effectCav.AddAction(scaleAction2);
		};

		effectCav.AddAction(scaleAction);
	}
}
