/// <summary>
/// A game server as the login server lists it: id, name, address (IP, Port), state, new flag and
/// the number shown to the player.
/// </summary>
public class ServerInfo
{
    public int ID;
    public string Name;
    public string IP;
    public int Port;
    public int State;
    public bool IsNew;
    public int showId;
}
