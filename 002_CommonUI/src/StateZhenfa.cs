/// <summary>
/// The battle-array screen; registered at boot.
/// </summary>
public class StateZhenfa : ScreenView
{
}
