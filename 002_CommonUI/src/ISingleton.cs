/// <summary>
/// Contract for singletons, with one method that sets up the instance.
/// </summary>
public interface ISingleton
{
	void InitInstance();
}
