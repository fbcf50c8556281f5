using System.Collections.Generic;

/// <summary>
/// 如果需要加上拖放功能
/// 含有这个接口 
/// </summary>
public interface MFUIIDrop
{

	/// <summary>
	/// Root display node of this drop container, used alongside its grid cells and bounds.
	/// </summary>
	CommonUI.Node.DisplayNode GetStage();
	/// <summary>
	/// 容器格子或者位置
	/// </summary>
	/// <returns>The grid list.</returns>
	System.Collections.Generic.List<CommonUI.Node.DisplayNode> GetGridList();


	/// <summary>
	/// 将子物品拖动到的目标 释放
	/// </summary>
	void ChildDrop(CommonUI.Node.DisplayNode target, CommonUI.Gemo.Point2D mousePos);

	/// <summary>
	/// 获取此容器的区域
	/// </summary>
	/// <returns>The bounds.</returns>
	CommonUI.Gemo.Rectangle2D GetBounds();

}
