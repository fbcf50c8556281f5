/// <summary>
/// The story battle screen; registered at boot.
/// </summary>
public class StateStoryPVEBattle : ScreenView
{
}
