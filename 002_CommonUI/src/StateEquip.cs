/// <summary>
/// The equipment screen; registered at boot.
/// </summary>
public class StateEquip : ScreenView
{
}
