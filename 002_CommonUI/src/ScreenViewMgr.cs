using UnityEngine;

/// <summary>
/// Interim (issue 5): the screen manager; the live views sit under its object.
/// </summary>
public class ScreenViewMgr : MonoBehaviour
{
    public static ScreenViewMgr instance;

    void Awake()
    {
        instance = this;
    }
}
