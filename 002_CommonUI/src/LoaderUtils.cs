/*
 * Turns a path into an asset bundle path with a file suffix and passes it, with an image name, to
 * Image.Create. LoadImageDirect instead passes its arguments straight to Image.CreateDirect.
 */
using UnityEngine;
using CommonUI.Display;

[SLua.CustomLuaClassAttribute]
public partial class LoaderUtils
{
    // 图集的默认后缀名
    public const string IMG_DEFAULT_SUFFIX = ".png";

    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="path">路径</param>
    /// <param name="name">图片名称</param>
    public static Image LoadImage(string path, string name)
    {
        path = ReplaceEmptyPath(path);

        // With path "ui/icons", the bundle path is built from "ui/icons.png".
        string assetPath = ClientFileUtils.GetAssetBundlePath(path + IMG_DEFAULT_SUFFIX);

        return Image.Create(assetPath, name);
    }

    public static Image LoadImage(string path, string suffix, string name)
    {
        path = ReplaceEmptyPath(path);

        // The suffix is appended exactly as given, so callers must include the dot.
        string assetPath = ClientFileUtils.GetAssetBundlePath(path + suffix);
        return Image.Create(assetPath, name);
    }

    /// <summary>
    /// 直接加载图片
    /// </summary>
    public static Image LoadImageDirect(string path, string name, string fullImg)
    {
        return CommonUI.Display.Image.CreateDirect(path, name, fullImg);
    }

}
