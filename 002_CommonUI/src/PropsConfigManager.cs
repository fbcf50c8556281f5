using System.Collections.Generic;

/// <summary>
/// The props table, read once by LoadPorpsConfig, by item id.
/// </summary>
public class PropsConfigManager
{
    private Dictionary<string, PropsConfig> mProps;

    public void LoadPorpsConfig()
    {
        mProps = new Dictionary<string, PropsConfig>();
        foreach (PropsConfig cfg in StaticDatabase.Instance.queryData<PropsConfig>("SELECT * FROM props_config"))
        {
            mProps[cfg.ItemID] = cfg;
        }
    }

    /// <summary>
    /// The prop of this item id, or null.
    /// </summary>
    public PropsConfig QueryPropsById(string id)
    {
        if (mProps == null)
        {
            LoadPorpsConfig();
        }
        PropsConfig cfg;
        mProps.TryGetValue(id, out cfg);
        return cfg;
    }

    public PropsConfig GetPropsTemplateByTemplateId(string templateId)
    {
        return QueryPropsById(templateId);
    }

    /// <summary>
    /// The first prop whose PropValue is this value, or null.
    /// </summary>
    public PropsConfig GetPropsTemplateByPropValue(string propValue)
    {
        if (mProps == null)
        {
            LoadPorpsConfig();
        }
        foreach (PropsConfig cfg in mProps.Values)
        {
            if (cfg.PropValue == propValue)
            {
                return cfg;
            }
        }
        return null;
    }
}
