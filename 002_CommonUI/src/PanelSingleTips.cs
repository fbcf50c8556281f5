/// <summary>
/// The single-line tip panel of the battle screens; login hides it.
/// </summary>
public class PanelSingleTips : NGUIExtraPanel<PanelSingleTips>
{
}
