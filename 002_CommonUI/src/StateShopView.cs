/// <summary>
/// The shop screen; registered at boot.
/// </summary>
public class StateShopView : ScreenView
{
}
