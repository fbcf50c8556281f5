using UnityEngine;

/// <summary>
/// Interim (issue 5): a screen state's view, a component under ScreenViewMgr.
/// </summary>
public class ScreenView : MonoBehaviour
{
}
