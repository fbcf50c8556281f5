///加载器类型
public enum LoaderType
{
	///官方方法加载
	MF_UNITY_LOAD 		= 0x00,
	
	///AB资源加载器
	AB_LOADER 			= 0x01,
	
	///资源管理器
	RESOURCE_MAN 		= 0x02,
}
