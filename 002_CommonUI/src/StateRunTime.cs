/// <summary>
/// The runtime battle screen; registered at boot.
/// </summary>
public class StateRunTime : ScreenView
{
}
