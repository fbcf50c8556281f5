/*
 * On screens taller relative to width than 1024x616, raises the UIRoot manual height so 1024 units
 * still span the width.
 */
using UnityEngine;

public class UIRootExtend : MonoBehaviour {

    private UIRoot _UIRoot;

    private int ManualWidth = 1024;
    private int ManualHeight = 616;

    void Awake()
    {
        _UIRoot = GetComponent<UIRoot>();
        if (System.Convert.ToSingle(Screen.height) / Screen.width > System.Convert.ToSingle(ManualHeight) / ManualWidth)
        {
            // A 1280x960 screen gives 1024 / 1280 * 960 = 768.
            _UIRoot.manualHeight = Mathf.RoundToInt(System.Convert.ToSingle(ManualWidth) / Screen.width * Screen.height);
        }
        else
        {
            _UIRoot.manualHeight = ManualHeight;
        }
    }
}
