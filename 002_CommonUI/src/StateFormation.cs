/// <summary>
/// The formation screen; registered at boot.
/// </summary>
public class StateFormation : ScreenView
{
}
