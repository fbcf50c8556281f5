/*
 * Holds one row of the equip table as plain settable properties, from ids, quality, level and
 * price to main and secondary stats, growth factors and display text. The read-only qualityColor
 * turns the numeric colour id into the protocol's QualityColor enum.
 */
using com.GardeVan.Protocol;

/// <summary>
/// A row of the equip table.
/// </summary>
public class EquipConfig
{
    public string ID { get; set; }
    public int EquipID { get; set; }
    public string EquipType { get; set; }
    public int SetID { get; set; }
    public string Name { get; set; }
    public string qColor { get; set; }
    /// <summary>
    /// qualityColor is derived from this number alone, and the qColor string beside it is never
    /// consulted.
    /// </summary>
    public int qColorId { get; set; }
    public int lv { get; set; }
    public int pieceCount { get; set; }
    public int isGroup { get; set; }
    public int Price { get; set; }
    public int RMB { get; set; }
    public string MainProp1 { get; set; }
    public int Value1 { get; set; }
    public string MainProp2 { get; set; }
    public int Value2 { get; set; }
    public string SecProp1 { get; set; }
    public int SecValue1 { get; set; }
    public string SecProp2 { get; set; }
    public int SecValue2 { get; set; }
    public float Growup10 { get; set; }
    public float Growup11 { get; set; }
    public float Growup12 { get; set; }
    public float Growup13 { get; set; }
    public float Growup14 { get; set; }
    public float Growup15 { get; set; }
    public float Growup20 { get; set; }
    public float Growup21 { get; set; }
    public float Growup22 { get; set; }
    public float Growup23 { get; set; }
    public float Growup24 { get; set; }
    public float Growup25 { get; set; }
    public string Desc { get; set; }
    public string Icon { get; set; }
    public string Produce { get; set; }
    public string pieceCtNo { get; set; }
    public bool IsGot { get; set; }
    public int IsAuction { get; set; }
    public int isOpen { get; set; }
    public int ReqExdItem { get; set; }
    public string Item1 { get; set; }
    public string Item2 { get; set; }

    public QualityColor qualityColor
    {
        // The cast checks no range, so an id with no named QualityColor member still comes back as
        // that raw number.
        get { return (QualityColor)qColorId; }
    }
}
