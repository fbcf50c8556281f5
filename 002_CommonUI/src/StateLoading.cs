using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The first loading screen: on a first run (or a new app package) it exports the packaged assets
/// (AssetsExporter, which reports to this screen's object), then hands on to the scene's initState
/// when one is set, else to StateLogin, not switching account.
/// </summary>
public class StateLoading : ScreenView
{
    /// <summary>The file system opened while loading, closed when the app ends.</summary>
    public static IDisposable filesystem;

    private bool mExported;

    /// <summary>Bytes exported so far.</summary>
    public long copied;

    public override void OnEnter()
    {
        // The remote asset server, whose version.json the version checks read.
        AssetsUpdater.url = ((DictParam)AppConfig.Instance).GetString("AssetsUrl", AssetsUpdater.url);
        StartCoroutine(Load());
    }

    private IEnumerator Load()
    {
        bool[] need = new bool[1];
        yield return StartCoroutine(AssetsExporter.checkNeedExport(need));
        if (need[0])
        {
            GameObject go = new GameObject("AssetsExporter");
            go.AddComponent<AssetsExporter>().callbackObject = gameObject;
            while (!mExported)
            {
                yield return null;
            }
            Destroy(go);
        }
        // The scene's initState when it names another screen, else StateLogin, not switching account.
        com_main main = FindObjectOfType<com_main>();
        string next = main != null && !string.IsNullOrEmpty(main.initState) && main.initState != name && main.initState != "StateSplash" ? main.initState : "StateLogin";
        ScreenViewMgr.Instance.Replace(next, next == "StateLogin" ? new object[] { false } : new object[0]);
    }

    void copyProgress(string bytes)
    {
        copied = long.Parse(bytes);
    }

    void copyOver(string error)
    {
        if (!string.IsNullOrEmpty(error))
        {
            Debuger.LogError("asset export failed: " + error);
        }
        mExported = true;
    }

    public override void OnExit()
    {
        com_main main = FindObjectOfType<com_main>();
        if (main != null && main.ui_loading != null)
        {
            main.ui_loading.SetActive(false);
        }
    }
}
