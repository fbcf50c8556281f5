/// <summary>
/// The game's sound manager, made once at boot; its sound goes through MusicMgr.
/// </summary>
public class XSanguoSoundManager
{
    private static XSanguoSoundManager mInstance;

    /// <summary>
    /// Makes the manager once and brings up the music player with the saved switches.
    /// </summary>
    public static void CreateInstance()
    {
        if (mInstance == null)
        {
            mInstance = new XSanguoSoundManager();
            MusicMgr.GetInstance();
        }
    }
}
