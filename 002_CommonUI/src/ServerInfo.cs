/// <summary>
/// A game server of the server list.
/// </summary>
public class ServerInfo
{
    public int ID;
    public string Name;
    public int showId;
}
