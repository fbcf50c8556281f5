/// <summary>
/// A campaign stage's detail screen; registered at boot.
/// </summary>
public class StatePvEDetail : ScreenView
{
}
