using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Facts about the installed app the server checks.
/// </summary>
public static class PlatformHelper
{
    /// <summary>
    /// The lowercase hex MD5 of the app's signature, asked of the Android side ("getApkSign");
    /// empty when the platform gives none.
    /// </summary>
    public static string GetApkSignMD5()
    {
        string sign;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.galdenor.xsanguo.XSanguoUtils"))
        {
            sign = jc.CallStatic<string>("getApkSign");
        }
        if (string.IsNullOrEmpty(sign))
        {
            return string.Empty;
        }
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(sign));
        return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
    }
}
