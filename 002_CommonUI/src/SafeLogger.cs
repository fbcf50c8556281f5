/// <summary>
/// Logs that never throw, whatever the log's state.
/// </summary>
public static class SafeLogger
{
    public static void LogError(string msg)
    {
        try
        {
            Debuger.LogError(msg);
        }
        catch (System.Exception)
        {
        }
    }
}
