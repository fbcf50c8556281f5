///加载逻辑状态
public enum LoaderMode
{
	///顺序加载队列
	STAGE_CURRENT_QUEUE 	= 0,
	
	///顺序加载全部
	STAGE_CURRENT_ALL 		= 1,
	
	///全部加载
	STAGE_ALL				= 2
}
