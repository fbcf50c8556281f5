/// <summary>
/// Local notices: the app going to the background or coming back is passed on to them.
/// </summary>
public class NoticeManager
{
    public static readonly NoticeManager Instance = new NoticeManager();

    /// <summary>Whether the app is in the background.</summary>
    public bool paused;

    public void onPause(bool pause)
    {
        paused = pause;
    }
}
