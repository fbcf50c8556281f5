/// <summary>
/// The bag screen; registered at boot.
/// </summary>
public class StateBag : ScreenView
{
}
