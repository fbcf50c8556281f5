/// <summary>
/// Common base type for inventory items. It holds no state.
/// </summary>
public abstract class Item
{
	protected Item()
	{
	}

	/// <summary>
	/// Returns an empty string unless a subclass overrides it.
	/// </summary>
	public virtual string GetKey()
	{
		return "";
	}
}
