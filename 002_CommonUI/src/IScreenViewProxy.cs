/// <summary>
/// Proxy exposing a name and building a ScreenView under a given parent view.
/// </summary>
public interface IScreenViewProxy
{
    string name
    {
        get;
    }

    ScreenView CreateView(ScreenView parent);
}
