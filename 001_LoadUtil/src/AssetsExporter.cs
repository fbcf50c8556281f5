/*
 * Copies the bundled streaming assets into the writable assets root through a Java helper, and
 * records which assets version was copied. checkNeedExport compares the stored "AssetsVersion"
 * preference with the Version field of the bundled version.json. DoExport then walks filelist.json
 * one entry at a time. OnCopyBytes and FileExported take string arguments and move progress and
 * the list forward. Progress and the final result go to the ui_loading object as copyProgress and
 * copyOver messages.
 */
using MiniJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public partial class AssetsExporter : MonoBehaviour
{
    public GameObject callbackObject;

    /// <summary>
    /// Bytes reported so far for the file being copied; reset before each file starts.
    /// </summary>
    private long currentProgress;

    private long exportedSize;

    private long totalSize;

    private int exportIndex;

    private List<AssetsUpdater.FileChecksum> fileList;

    private string exportDir;

    public static string exportedAssetsVersion = string.Empty;

    public static string baseAssetsVersion;

    private string streamingAssetsPath;

    private byte[] io_buffer = new byte[1048576]; // 1024*1024

    private void Awake()
    {
        this.exportDir = ProjectSystem.AssetsRoot;
        this.callbackObject = GameObject.Find("ui_loading");
        this.streamingAssetsPath = Application.streamingAssetsPath;
    }

    private void Start()
    {
        base.StartCoroutine(this.DoExport());
    }

    /// <summary>
    /// Sets result[0] to true when assets need copying; the array carries the answer out because an
    /// iterator method cannot take an out parameter.
    /// </summary>
    public static IEnumerator checkNeedExport(bool[] result)
    {
        if (!Directory.Exists(ProjectSystem.AssetsRoot))
        {
            Directory.CreateDirectory(ProjectSystem.AssetsRoot);
            // Deleting the key when the root had to be created makes the comparison below see no
            // exported version.
            PlayerPrefs.DeleteKey("AssetsVersion");
        }
        string assetsVersion = PlayerPrefs.GetString("AssetsVersion");
        AssetsExporter.exportedAssetsVersion = string.Empty;
        if (!string.IsNullOrEmpty(assetsVersion))
        {
            // OnFinish stores the app version, a colon and the assets version, so "1.4:37" yields
            // "37"; a value without a colon leaves the exported version empty.
            string[] info = assetsVersion.Split(new char[]
			{
				':'
			});
            if (info.Length > 1)
            {
                AssetsExporter.exportedAssetsVersion = info[1];
            }
        }
        string versionUrl = AssetsExporter.streamingAssetUrl("version.json");
        using (WWW www = new WWW(versionUrl))
        {
            yield return www;
            if (www.error == null)
            {
                Dictionary<string, object> dict = Json.Deserialize(www.text) as Dictionary<string, object>;
                if (dict != null)
                {
                    AssetsExporter.baseAssetsVersion = dict["Version"].ToString();
                    if (AssetsExporter.exportedAssetsVersion != AssetsExporter.baseAssetsVersion)
                    {
                        result[0] = true;
                    }
                    yield break;
                }
            }
            // Reached when version.json cannot be read or is not an object: the stored value loses
            // its assets part, and a copy is requested only if a version had been recorded.
            PlayerPrefs.SetString("AssetsVersion", VersionInfo.version);
            if (!string.IsNullOrEmpty(AssetsExporter.exportedAssetsVersion))
            {
                result[0] = true;
            }
        }
    }

    // Reads the streaming-assets file list, then copies the files one by one; each copy reports
    // back through OnCopyBytes and FileExported.
    private IEnumerator DoExport()
    {
        using (WWW www = new WWW(AssetsExporter.streamingAssetUrl("filelist.json")))
        {
            yield return www;
            if (www.error != null)
            {
                this.OnError(www.error);
                yield break;
            }
            this.fileList = AssetsUpdater.ParseFileList(www.text);
        }
        this.totalSize = 0L;
        foreach (AssetsUpdater.FileChecksum f in this.fileList)
        {
            this.totalSize += f.filesize;
        }
        this.exportedSize = 0L;
        // Starting at -1 lets FileExported(null) skip the path check and advance straight to index
        // 0.
        this.exportIndex = -1;
        this.FileExported(null);
    }

    private void OnCopyBytes(string lengthStr)
    {
        long length = long.Parse(lengthStr);
        this.onCopyBytes(length);
    }

    private void onCopyBytes(long length)
    {
        this.currentProgress += length;
        // Sends the running total: 300 bytes of finished files plus 50 of the current one sends
        // "350".
        this.callbackObject.SendMessage("copyProgress", (this.currentProgress + this.exportedSize).ToString());
    }

    private void FileExported(string path)
    {
        if (this.exportIndex >= 0)
        {
            // A report for any path other than the current file is ignored and the list does not
            // advance.
            if (path != this.fileList[this.exportIndex].filename)
            {
                return;
            }
            this.exportedSize += this.fileList[this.exportIndex].filesize;
        }
        this.exportIndex++;
        this.ExportAssetsNext();
    }

    private void OnError(string msg)
    {
        // Storing the app version without an assets part makes the next check treat the assets as
        // not exported.
        PlayerPrefs.SetString("AssetsVersion", VersionInfo.version);
        this.callbackObject.SendMessage("copyOver", msg);
    }

    private void OnFinish()
    {
        PlayerPrefs.SetString("AssetsVersion", VersionInfo.version + ":" + AssetsExporter.baseAssetsVersion);
        AssetsExporter.exportedAssetsVersion = AssetsExporter.baseAssetsVersion;
        this.callbackObject.SendMessage("copyOver", string.Empty);
    }

    private void ExportAssetsNext()
    {
        // Entries ending in "/" are created as directories under the export root rather than
        // copied; an empty list reaches OnFinish at once.
        while (this.exportIndex < this.fileList.Count && this.fileList[this.exportIndex].filename.EndsWith("/"))
        {
            AssetsUpdater.CreateDir(new DirectoryInfo(this.exportDir + "/" + this.fileList[this.exportIndex].filename));
            this.exportIndex++;
        }
        if (this.exportIndex < this.fileList.Count)
        {
            this.currentProgress = 0L;
            this.ExportFile(this.fileList[this.exportIndex].filename);
        }
        else
        {
            this.OnFinish();
        }
    }

    private void ExportFile(string filepath)
    {
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.galdenor.xsanguo.XSanguoUtils"))
        {
            // Passes the target root, the relative path and this object's name; this method
            // returns without advancing, which FileExported does later.
            androidJavaClass.CallStatic("copyAssetFile", new object[]
            {
                this.exportDir,
                filepath,
                base.gameObject.name
            });
        }
    }

    /// <summary>
    /// Empties dir but keeps it; any exception ends the work silently, possibly after only part is
    /// deleted.
    /// </summary>
    public static void CleanDir(DirectoryInfo dir)
    {
        try
        {
            FileInfo[] files = dir.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo f = files[i];
                f.Delete();
            }
            DirectoryInfo[] dirs = dir.GetDirectories();
            for (int i = 0; i < dirs.Length; i++)
            {
                DirectoryInfo d = dirs[i];
                d.Delete(true);
            }
        }
        catch (Exception)
        {
        }
    }


    public static string streamingAssetUrl(string path)
    {
        string url;
        if (path.StartsWith("/"))
        {
            url = Application.streamingAssetsPath + path;
        }
        else
        {
            url = Application.streamingAssetsPath + "/" + path;
        }
        if (!url.Contains("://"))
        {
            if (url.IndexOf(":/") != -1)
            {
                url = "file:///" + url.Replace(":/", "://");
            }
            else
            {
                url = "file://" + url;
            }
        }
        return Uri.EscapeUriString(url);
    }
}
