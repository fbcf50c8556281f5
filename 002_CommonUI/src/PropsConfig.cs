using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// A row of the props table. ItemTypeID is a PropsType; PropValue ties the prop to what it gives,
/// e.g. the hero id of a soul.
/// </summary>
public class PropsConfig
{
    public string ItemID { get; set; }
    public string Name { get; set; }
    public int ColorId { get; set; }
    public int ItemTypeID { get; set; }
    public int IsUse { get; set; }
    public string Property { get; set; }
    public string PropValue { get; set; }
    public int IsGroup { get; set; }
    public int IsSale { get; set; }
    public int Price { get; set; }
    public int RMB { get; set; }
    public string Desc { get; set; }
    public string Icon { get; set; }
    public string Produce { get; set; }
    public string Joke { get; set; }
    public string ItemShow { get; set; }
    public int IsAuction { get; set; }
    public int UseLevel { get; set; }
    public int VipLevel { get; set; }

    public QualityColor qualityColor
    {
        get { return (QualityColor)ColorId; }
    }
    /// <summary>The items a chest shows, from ItemShow.</summary>
    public List<DropItemInfo> ItemShowParsed
    {
        get { return ParseItemShow(ItemShow); }
    }

    /// <summary>
    /// Reads "templateId:count;templateId:count" into the props it names (unknown ids are
    /// skipped).
    /// </summary>
    public static List<DropItemInfo> ParseItemShow(string itemShow)
    {
        List<DropItemInfo> items = new List<DropItemInfo>();
        if (string.IsNullOrEmpty(itemShow))
        {
            return items;
        }
        foreach (string part in itemShow.Split(';'))
        {
            string[] pair = part.Split(':');
            DropItemInfo info = PveConfigManager.Instance.GetDropItemInfo(pair[0].Trim());
            if (info == null)
            {
                continue;
            }
            info.num = pair.Length > 1 ? int.Parse(pair[1]) : 1;
            items.Add(info);
        }
        return items;
    }
}
