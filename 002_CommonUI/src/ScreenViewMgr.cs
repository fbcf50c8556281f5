/// <summary>
/// Interim: the screen-state manager as far as the red dots read it, the name of the state on
/// screen. The boot-path issue brings the navigation.
/// </summary>
public class ScreenViewMgr
{
    public static ScreenViewMgr instance;

    public static ScreenViewMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ScreenViewMgr();
            }
            return instance;
        }
    }

    public string currentState;
}
