using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// Sprite names and colours of the quality colours, from the quality table.
/// </summary>
public class QualityMapConfigManager
{
    /// <summary>
    /// The manager that GameConfigManager holds.
    /// </summary>
    public static QualityMapConfigManager Instance
    {
        get { return GameConfigManager.Instance.qualityMapConfig; }
    }

    /// <summary>
    /// The frame sprite of a quality colour.
    /// </summary>
    public string GetQualityColorName(int qColor)
    {
        QualityMapConfig cfg = Find(qColor, 0, 0);
        return cfg == null ? null : cfg.Sprite;
    }

    public uint GetQualityColorRGBA(int qColor)
    {
        QualityMapConfig cfg = Find(qColor, 0, 0);
        return cfg == null ? 0xFFFFFFFF : cfg.RGBA;
    }

    /// <summary>
    /// The sprite with the plus of a quality level and break level; the plain colour sprite when the
    /// table has no such row.
    /// </summary>
    public string GetQualityPlusName(int qColor, int qualityLevel, int breakLevel)
    {
        QualityMapConfig cfg = Find(qColor, qualityLevel, breakLevel);
        return cfg == null ? GetQualityColorName(qColor) : cfg.Sprite;
    }

    public string GetVIPQuality(QualityColor color)
    {
        QualityMapConfig cfg = Find((int)color, 0, 0);
        return cfg == null ? null : cfg.VIPQuality;
    }

    private static QualityMapConfig Find(int qColor, int qualityLevel, int breakLevel)
    {
        List<QualityMapConfig> rows = StaticDatabase.Instance.queryData<QualityMapConfig>(
            "SELECT * FROM quality_map_config WHERE ColorId = @p0 AND QualityLevel = @p1 AND BreakLevel = @p2", qColor, qualityLevel, breakLevel);
        return rows.Count > 0 ? rows[0] : null;
    }
}
