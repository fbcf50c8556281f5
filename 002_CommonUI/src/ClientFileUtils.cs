/// <summary>
/// Paths of the client's asset files.
/// </summary>
public static class ClientFileUtils
{
    /// <summary>
    /// The folder that holds the UI art, as Resources reads it.
    /// </summary>
    public const string UI_RES_ROOT = "/ui";

    /// <summary>
    /// The bundle path of a UI asset: "/common/.png" gives "/ui/common/.png", the folder whose
    /// files are the atlas's images.
    /// </summary>
    public static string GetAssetBundlePath(string path)
    {
        if (!path.StartsWith("/"))
        {
            path = "/" + path;
        }
        return UI_RES_ROOT + path;
    }
}
