/// <summary>
/// Contract with Init, Reset and Dispose calls for an object's setup, reuse and teardown.
/// </summary>
public interface IConstructor
{	
	void Init();
	
	void Reset();
	
	void Dispose();
}
