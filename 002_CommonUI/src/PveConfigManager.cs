using System.Collections.Generic;

/// <summary>
/// Looks PvE stages and chapters up.
/// </summary>
public class PveConfigManager
{
    /// <summary>
    /// The manager that GameConfigManager holds.
    /// </summary>
    public static PveConfigManager Instance
    {
        get { return GameConfigManager.Instance.pveConfig; }
    }

    /// <summary>
    /// The stages that drop this item.
    /// </summary>
    public List<PvEStageConfig> GetBigStageByItemID(string itemID)
    {
        List<PvEStageConfig> list = new List<PvEStageConfig>();
        foreach (PvEStageConfig cfg in StaticDatabase.Instance.queryData<PvEStageConfig>("SELECT * FROM pve_stage_config ORDER BY ID"))
        {
            if (cfg.DropItems != null && System.Array.IndexOf(cfg.DropItems.Split('|'), itemID) >= 0)
            {
                list.Add(cfg);
            }
        }
        return list;
    }

    public PvEChapterConfig GetPvEChapter(int chapterID)
    {
        List<PvEChapterConfig> rows = StaticDatabase.Instance.queryData<PvEChapterConfig>("SELECT * FROM pve_chapter_config WHERE ID = @p0", chapterID);
        return rows.Count > 0 ? rows[0] : null;
    }

    /// <summary>
    /// How a drop list shows an item id: a prop or an equipment; null for an unknown id.
    /// </summary>
    public DropItemInfo GetDropItemInfo(string itemID)
    {
        if (string.IsNullOrEmpty(itemID))
        {
            return null;
        }
        DropItemInfo info = new DropItemInfo();
        info.id = itemID;
        PropsConfig props = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(itemID);
        if (props != null)
        {
            info.name = props.Name;
            info.quality = props.ColorId;
            info.icon = props.Icon;
            info.ItemType = GardeVanCommon.ItemType.ITEM_TYPE_PROPS;
            info.PropsType = (PropsType)props.ItemTypeID;
            return info;
        }
        return null;
    }
}
