///加载线程模式
public enum LoaderAsyncType
{
	
	///异步加载AssetBundle,同步解析
	ASYNC_ASYNC 	= 0,
	
	///异步加载AssetBundle,同步解析
	ASYNC_SYNC 		= 1,
	
	///同步加载AssetBundle,异步解析
	SYNC_ASYNC		= 2,
	
	///同步加载AssetBundle,同步解析
	SYNC_SYNC 		= 3,
	
}
