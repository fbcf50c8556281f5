///時間機制
public interface ITime
{
	///是否結束
	bool IsOver();
	
	///重置
	void Reset();
	
	///更新
	///@param deltaTimeMS 變化時間
	///@return 是否終結
	bool Update(int deltaTimeMS);
	
	/// <summary>
	/// Takes a duration in milliseconds, the same unit Update uses.
	/// </summary>
	bool Pass(int passTimeMS);
}
