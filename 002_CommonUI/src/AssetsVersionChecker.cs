/*
 * Runs a resource version check: checkVersion spawns a short-lived object whose Start coroutine
 * runs DoCheckVersion and then destroys the object. DoCheckVersion reads the "Version" field from
 * the local version.json, downloads the remote version.json, and compares the two as strings. If
 * they differ, a popup offers a reboot; declining sets nomoreAsk. The static lastCheckTime and
 * nomoreAsk throttle the next non-forced check.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using MiniJSON;
using System.Collections.Generic;
using System.Collections;
using LuaInterface;
using SLua;

public class AssetsVersionChecker : MonoBehaviour
{
    public static float lastCheckTime = 0.0f;
    static bool nomoreAsk = false;

    public const int CHECK_DURATION = 60; // 1 mins

    private bool force = false;

    public static void checkVersion(bool force)
    {
        // Example: if lastCheckTime is 100, a call at 150 is skipped (50 is not over 60) and a
        // call at 161 runs; force bypasses both the timer and nomoreAsk.
        if ((nomoreAsk == false && Time.realtimeSinceStartup - lastCheckTime > CHECK_DURATION)
            || force)
        {
            var go = new GameObject("AssetsVersionChecker");
            var cvs = go.AddComponent<AssetsVersionChecker>();
            cvs.force = force;
        }
    }

    public IEnumerator Start()
    {
        yield return StartCoroutine(DoCheckVersion(force, null));
        // Runs on every outcome, because each failure path in DoCheckVersion ends with yield
        // break.
        Destroy(gameObject);
    }

    //返回值情况
    //版本相同 retValue[0] = retValue[1] = 本地的version.json文件的"Version"字段值
    //版本不同 retValue[0] = 本地的version.json文件的"Version"字段值 , retValue[1] = 远程的version.json文件的"Version"字段值
    //可以通过判断retValue[0] retValue[1]是否相等，来执行相应操作。
    public static IEnumerator DoCheckVersion(bool force, string[] retVersions)
    {
        string localVersion = null;
        try
        {
            string readText = File.ReadAllText(ProjectSystem.AssetsRoot + "/version.json");
            var localVersionInfo = Json.Deserialize(readText) as Dictionary<string, object>;
            localVersion = localVersionInfo["Version"].ToString();
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogException(ex);
        }

        // If the local file can't be read, it returns before writing retVersions. lastCheckTime is
        // also left unchanged, so the next call may check again at once.
        if (null == localVersion)
        {
            yield break;
        }
        // When given, retVersions needs at least two slots.
        if (retVersions != null)
        {
            retVersions[0] = localVersion;
        }

        string versionJsonText;
        using (var www = new WWW(AssetsUpdater.GetRemoteFileUrl(AssetsUpdater.url, "version.json")))
        {
            yield return www;
            // A network error or a failed parse also leaves lastCheckTime untouched.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debuger.LogError(www.error);
                yield break;
            }
            versionJsonText = www.text;
        }

        var versionInfo = Json.Deserialize(versionJsonText) as Dictionary<string, object>;
        if (versionInfo == null)
        {
            Debuger.LogError("Failed to parse version.json");
            yield break;
        }


        string Version = versionInfo["Version"].ToString();

        if (retVersions != null)
        {
            retVersions[1] = Version;
        }

        var appVersion = VersionInfo.AppVersion();
        var minVersion = new Version(versionInfo["MinAppVersion"].ToString());

        // The versions are compared as plain strings, so "1.0" and "1.00" count as different.
        if (Version != localVersion)
        {
            ComfirmPop.Popup(LangManager.GetMsg((LangMsgType)LangMsgType.LMT_STATE_CODE, "state_527"),
                LangManager.GetMsg((LangMsgType)LangMsgType.LMT_MSG, "assetsupdater_findNewVersion"),
                (ok) => {
                    if (ok)
                    {
                        MFSDKWrapper.Instance.Reboot();
                    }
                    else
                    {
                        nomoreAsk = true;
                        lastCheckTime = Time.realtimeSinceStartup;
                    }
                }, false, true,
                LangManager.GetMsg((LangMsgType)LangMsgType.LMT_MSG, "assetsupdater_cancel"),
                LangManager.GetMsg((LangMsgType)LangMsgType.LMT_MSG, "assetsupdater_reboot")
                );
        }
        else
        {
            lastCheckTime = Time.realtimeSinceStartup;
        }
    }
}
