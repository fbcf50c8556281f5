/// <summary>
/// The session with the game server; here only the server the player chose.
/// </summary>
public class GameSession
{
    private static GameSession sInstance;

    public ServerInfo server;

    public static GameSession Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameSession();
            }
            return sInstance;
        }
    }
}
