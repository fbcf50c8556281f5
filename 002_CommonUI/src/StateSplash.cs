using System.Collections;
using UnityEngine;

/// <summary>
/// The custom splash screen: shown for SplashSeconds, then hands on to StateLoading with the
/// loading screen shown, as com_main does without a splash.
/// </summary>
public class StateSplash : ScreenView
{
    public const float SplashSeconds = 1f;

    public override void OnEnter()
    {
        StartCoroutine(HandOn());
    }

    private IEnumerator HandOn()
    {
        yield return new WaitForSeconds(SplashSeconds);
        FindObjectOfType<com_main>().ui_loading.SetActive(true);
        ScreenViewMgr.Instance.Replace("StateLoading");
    }
}
