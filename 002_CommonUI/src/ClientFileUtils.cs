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
    /// The bundle of a UI atlas: the atlas folder under the UI art, its images the files in it.
    /// "/common/.png" (a folder and the image kind) gives "/ui/common".
    /// </summary>
    public static string GetAssetBundlePath(string path)
    {
        int slash = path.LastIndexOf('/');
        if (slash >= 0 && path.IndexOf('.', slash) == slash + 1)
        {
            path = path.Substring(0, slash);
        }
        if (!path.StartsWith("/"))
        {
            path = "/" + path;
        }
        return UI_RES_ROOT + path;
    }
}
