/// <summary>
/// The screen before a battle; registered at boot.
/// </summary>
public class StateBattlePrepare : ScreenView
{
}
