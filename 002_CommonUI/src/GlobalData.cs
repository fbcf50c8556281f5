using UnityEngine;

/// <summary>
/// Objects the whole game shares, set at boot.
/// </summary>
public class GlobalData
{
    public static readonly GlobalData Instance = new GlobalData();

    /// <summary>The main camera, on com_main's object.</summary>
    public Camera gameCamera;
}
