/*
 * Pairs a props config with its item view as an Item subclass.
 */
using com.GardeVan.Protocol;

public class PropsItemData : Item
{
	public PropsConfig propsConfig;
    public ItemView itemView;

	public PropsItemData()
	{
	}
}
