/// <summary>
/// A screen with nothing on it (also registered as StateYuanfen).
/// </summary>
public class StateEmpty : ScreenView
{
}
