/// <summary>
/// The base of the in-game screens; registered at boot.
/// </summary>
public class StateGameBase : ScreenView
{
}
