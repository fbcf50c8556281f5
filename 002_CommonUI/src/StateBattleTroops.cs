/// <summary>
/// The troops battle screen; registered at boot.
/// </summary>
public class StateBattleTroops : ScreenView
{
}
