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
}
