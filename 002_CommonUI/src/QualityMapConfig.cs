/// <summary>
/// A row of the quality table: the sprite of a quality colour at a quality (plus) level and break
/// level, its text colour and its VIP sprite.
/// </summary>
public class QualityMapConfig
{
    public int ColorId { get; set; }
    public int QualityLevel { get; set; }
    public int BreakLevel { get; set; }
    public string Sprite { get; set; }
    public uint RGBA { get; set; }
    public string VIPQuality { get; set; }
}
