/// <summary>
/// The PvP battle screen; registered at boot.
/// </summary>
public class StatePVPBattle : ScreenView
{
}
