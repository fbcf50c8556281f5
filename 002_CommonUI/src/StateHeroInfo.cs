/// <summary>
/// A hero's detail screen; registered at boot.
/// </summary>
public class StateHeroInfo : ScreenView
{
}
