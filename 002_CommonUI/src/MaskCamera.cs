/*
 * Keeps the mask camera visible while a static counter, shared by all callers and changed by
 * Fresh, stays above zero.
 */
using UnityEngine;

public class MaskCamera : NGUIExtraPanel<MaskCamera>
{
	static int showCount = 0;
	public static MaskCamera Show()
	{
		return CreateShow(true, "MaskCamera", false, null, false, false);
	}

	public void Fresh(int num)
	{
		showCount += num;
		if (Util.BattleMgr.isShowLog) {
			Debuger.Log ("MaskCamera num=" + num);
			Debuger.Log ("MaskCamera showCount=" + showCount);
		}
		if(showCount>0) {
			Get().Visible = true;
		}
		else {
			Get().Visible = false;
		}
	}
}
