namespace com.GardeVan.Protocol
{
    /// <summary>
    /// One duel of a story battle report. Only arrays of it are named; no caller reads a member yet.
    /// </summary>
    public class SceneDuelView
    {
    }
}
