/// <summary>
/// The battle replay screen; registered at boot.
/// </summary>
public class StateBattleReplay : ScreenView
{
}
