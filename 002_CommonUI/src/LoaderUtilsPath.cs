/// <summary>
/// The default of LoaderUtils' image paths.
/// </summary>
public partial class LoaderUtils
{
    /// <summary>
    /// The folder of the images shared by every screen.
    /// </summary>
    public const string COMMON_PATH = "/common/";

    /// <summary>
    /// A null or empty path means the common images.
    /// </summary>
    public static string ReplaceEmptyPath(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return COMMON_PATH;
        }
        return path;
    }
}
