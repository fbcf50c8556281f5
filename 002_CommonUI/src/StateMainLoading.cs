/// <summary>
/// The loading screen between login and the main city, entered once the game server is connected.
/// </summary>
public class StateMainLoading : ScreenView
{
}
