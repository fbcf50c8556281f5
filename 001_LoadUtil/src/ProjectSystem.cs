using UnityEngine;

/// <summary>
/// Where the game keeps its files on the device: StorageDir for its own data, AssetsRoot for the
/// assets exported from the app package.
/// </summary>
public static class ProjectSystem
{
    private static string mStorageDir;

    public static string StorageDir
    {
        get { return mStorageDir ?? Application.persistentDataPath; }
    }

    public static string AssetsRoot
    {
        get { return StorageDir + "/assets"; }
    }

    /// <summary>
    /// Keeps the storage beside the data folder instead of the device's persistent data path.
    /// </summary>
    public static void SetTestPath()
    {
        mStorageDir = Application.dataPath + "/Storage";
    }
}
