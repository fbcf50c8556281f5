/// <summary>
/// The timed battle screen; registered at boot.
/// </summary>
public class StateTimePVEBattle : ScreenView
{
}
