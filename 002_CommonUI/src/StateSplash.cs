using System.Collections;
using UnityEngine;

/// <summary>
/// The custom splash screen: shown for SplashSeconds, then hands on to StateLoading.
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
        ScreenViewMgr.Instance.Replace("StateLoading");
    }
}
