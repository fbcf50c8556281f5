///对象池类型
public enum ObjectPoolType
{
	///常量
	CONSTANT = 0,
	
	///我方
	OUR = 1,
	
	///敌方
	ENEMY = 2,
}
