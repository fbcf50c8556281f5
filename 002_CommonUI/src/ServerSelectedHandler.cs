/// <summary>
/// Delegate called with the ServerInfo of a selected server.
/// </summary>
public delegate void ServerSelectedHandler(ServerInfo server);
