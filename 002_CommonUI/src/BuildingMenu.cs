using UnityEngine;

/// <summary>
/// The menu of a main-city building; it knows where it stands on the screen.
/// </summary>
public class BuildingMenu : MonoBehaviour
{
    /// <summary>
    /// The building's position in NGUI units, origin at the screen centre, y up.
    /// </summary>
    public Vector3 ScreenPosition()
    {
        return Util.GetNGUIPosition(transform.position);
    }
}
