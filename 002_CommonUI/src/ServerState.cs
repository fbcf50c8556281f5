/// <summary>
/// Internal server states: disabled is 0, new is 1, full is 2.
/// </summary>
internal enum ServerState
{
    DISABLED = 0,
    NEW = 1,
    FULL = 2,
}
