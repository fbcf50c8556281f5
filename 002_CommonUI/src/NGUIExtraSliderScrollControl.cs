/// <summary>
/// The scroll bar of a long text panel; the panel builds and places it, and NGUI drives it.
/// </summary>
public class NGUIExtraSliderScrollControl : NGUIExtraControl
{
}
