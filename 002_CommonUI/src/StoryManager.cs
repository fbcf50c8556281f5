/// <summary>
/// The session's story player; disposed when the session ends.
/// </summary>
public class StoryManager
{
    public static readonly StoryManager Instance = new StoryManager();

    /// <summary>
    /// Ends the session's stories. No story plays in this client yet, so nothing is held.
    /// </summary>
    public void Dispose()
    {
    }
}
