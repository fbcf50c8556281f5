/// <summary>
/// The campaign map screen; registered at boot, entered from the main city.
/// </summary>
public class StatePvE : ScreenView
{
}
