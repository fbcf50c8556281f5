/// <summary>
/// The NGUI panel that holds the tips shown over units' heads, shown from login on.
/// </summary>
public class PanelHeadTips : NGUIExtraPanel<PanelHeadTips>
{
    public static void Show()
    {
        CreateShow(true, "PanelHeadTips", true, null, false, false);
    }
}
