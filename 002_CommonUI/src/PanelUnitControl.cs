namespace XSanguoClient.Battle
{
    /// <summary>
    /// The battle's panel of our units' controls; the runtime controls hide it before the result.
    /// </summary>
    public class PanelUnitControl : NGUIExtraPanel<PanelUnitControl>
    {
    }
}
