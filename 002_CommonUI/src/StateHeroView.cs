/// <summary>
/// The hero list screen; registered at boot.
/// </summary>
public class StateHeroView : ScreenView
{
}
