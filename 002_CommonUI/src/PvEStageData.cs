using com.GardeVan.Protocol;

/// <summary>
/// A stage as the PvE screen shows it: its config, the stars won and the server's counts.
/// </summary>
public class PvEStageData
{
    public PvEStageConfig config;
    public int star;
    public CopyDetail detail;
}
