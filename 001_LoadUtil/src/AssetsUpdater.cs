/*
 * Keeps the remote asset server's base address, parses the server's JSON file list into name and
 * size records, joins the base address with a file path into a download URL and creates a local
 * folder only when it is absent.
 */
using MiniJSON;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The asset file list and the remote asset server's address.
/// </summary>
public class AssetsUpdater
{
    public static string url = string.Empty;

    public class FileChecksum
    {
        public string filename;

        public long filesize;
    }

    public static string GetRemoteFileUrl(string baseUrl, string file)
    {
        // Trailing slashes on baseUrl are dropped so that one slash joins the parts: "srv//" and
        // "a/b.txt" give "srv/a/b.txt"; a slash at the start of file is kept.
        return baseUrl.TrimEnd('/') + "/" + file;
    }

    public static void CreateDir(DirectoryInfo dir)
    {
        if (!dir.Exists)
        {
            dir.Create();
        }
    }

    /// <summary>
    /// Reads a file list such as [{"filename":"a/","filesize":0},{"filename":"a/b.txt","filesize":12}].
    /// </summary>
    public static List<FileChecksum> ParseFileList(string json)
    {
        List<FileChecksum> list = new List<FileChecksum>();
        foreach (object o in (List<object>)Json.Deserialize(json))
        {
            Dictionary<string, object> d = (Dictionary<string, object>)o;
            FileChecksum f = new FileChecksum();
            f.filename = (string)d["filename"];
            f.filesize = (long)d["filesize"];
            list.Add(f);
        }
        return list;
    }
}
