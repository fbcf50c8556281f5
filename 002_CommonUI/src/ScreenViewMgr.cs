using UnityEngine;

/// <summary>
/// Interim (issue 56 brings the navigation): the screen manager; the live views sit under its
/// object. NavTo records the state navigated to, which the red dots and the hero screens read.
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

    public void NavTo(string state)
    {
        currentState = state;
    }
}
