using System.Collections.Generic;

/// <summary>
/// The story scripts played so far in this session; disposed when the session ends.
/// </summary>
public class StoryManager
{
    public static readonly StoryManager Instance = new StoryManager();

    public readonly List<string> played = new List<string>();

    public void Dispose()
    {
        played.Clear();
    }
}
