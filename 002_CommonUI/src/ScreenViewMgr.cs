using UnityEngine;

/// <summary>
/// Interim (issue 5 brings the navigation): the screen manager as far as the red dots and Util
/// read it, the name of the state on screen; the live views sit under its object.
/// </summary>
public class ScreenViewMgr : MonoBehaviour
{
    public static ScreenViewMgr instance;

    public static ScreenViewMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ScreenViewMgr").AddComponent<ScreenViewMgr>();
            }
            return instance;
        }
    }

    public string currentState;

    void Awake()
    {
        instance = this;
    }
}
