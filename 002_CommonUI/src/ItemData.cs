using System.Collections.Generic;

/// <summary>
/// The player's prop bag.
/// </summary>
public class ItemData
{
    public List<PropsItemData> items;

    /// <summary>
    /// Reads the props table the bag needs and starts an empty bag.
    /// </summary>
    public void LoadConfig()
    {
        GameConfigManager.Instance.propsConfig.LoadPorpsConfig();
        items = new List<PropsItemData>();
    }
}
