///加载的资源类型
public enum LoaderSourceType
{	
	//AssetBundle资源类
	AB_WWW 			= 0,
	
	//MPQ资源类
	MPQ				= 1,
}
