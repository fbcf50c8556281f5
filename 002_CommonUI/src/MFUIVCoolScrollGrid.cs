/// <summary>
/// The vertical scroll grid that the Lua screens use; it lays out as MFUIVScrollGrid does.
/// </summary>
public class MFUIVCoolScrollGrid<T> : MFUIVScrollGrid<T>
{
}
