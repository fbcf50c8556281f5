/// <summary>
/// Common base type for inventory items. It holds no state.
/// </summary>
public abstract class Item
{
	protected Item()
	{
	}
}
