using System.Collections.Generic;

/// <summary>
/// What the login server answered for the signed-in account: its names, the login session id,
/// the server lists and whether the account is activated. Clearing it tells the listeners.
/// </summary>
public class LoginSession
{
    public delegate void EventSessionClear();

    public static readonly LoginSession Instance = new LoginSession();

    public EventSessionClear OnSessionClear;

    /// <summary>The name shown for the account.</summary>
    public string Account { get; set; }

    /// <summary>The tag the address reply carried after '#'.</summary>
    public string Tag { get; set; }

    /// <summary>The login server's account id, the game server's uid.</summary>
    public string AccountMeta { get; set; }

    public string LoginSessionID { get; set; }

    public List<ServerInfo> LastLoginedServers { get; set; }

    /// <summary>Every server; null until a login succeeds.</summary>
    public List<ServerInfo> ServerList { get; set; }

    public bool IsActive { get; set; }

    public int ServerCount
    {
        get { return ServerList == null ? 0 : ServerList.Count; }
    }

    public void SetData(string displayUserName, string account, string sessionID, List<ServerInfo> serverList, List<ServerInfo> lastLogined, bool active)
    {
        Account = displayUserName;
        AccountMeta = account;
        LoginSessionID = sessionID;
        ServerList = serverList;
        LastLoginedServers = lastLogined;
        IsActive = active;
    }

    /// <summary>
    /// The game server's token came from this session's select, so it goes too: a late request
    /// of the old account's screens then fails instead of connecting that account again.
    /// </summary>
    public void Clear()
    {
        GameSession.Instance.token = null;
        Account = null;
        AccountMeta = null;
        LoginSessionID = null;
        ServerList = null;
        LastLoginedServers = null;
        IsActive = false;
        if (OnSessionClear != null)
        {
            OnSessionClear();
        }
    }

    /// <summary>The server of that id, or null.</summary>
    public ServerInfo GetServer(int id)
    {
        if (ServerList != null)
        {
            foreach (ServerInfo server in ServerList)
            {
                if (server.ID == id)
                {
                    return server;
                }
            }
        }
        return null;
    }

    public string GetServerName(int id)
    {
        ServerInfo server = GetServer(id);
        return server == null ? string.Empty : server.Name;
    }

    public int GetServerShowID(int id)
    {
        ServerInfo server = GetServer(id);
        return server == null ? 0 : server.showId;
    }
}
