using UnityEngine;

/// <summary>
/// The main-city state; registered at boot, with the building lookups Util makes.
/// </summary>
public class StateMainMenu : ScreenView
{
    /// <summary>
    /// The building menu whose object is named nameKey, or null.
    /// </summary>
    public BuildingMenu GetBuildingMenu(string nameKey)
    {
        foreach (BuildingMenu menu in GetComponentsInChildren<BuildingMenu>(true))
        {
            if (menu.name == nameKey)
            {
                return menu;
            }
        }
        return null;
    }

    /// <summary>
    /// Slides the city so the named building stands at the centre.
    /// </summary>
    public void MoveTo(string nameKey)
    {
        BuildingMenu menu = GetBuildingMenu(nameKey);
        if (menu != null)
        {
            Vector3 p = transform.localPosition;
            transform.localPosition = new Vector3(-menu.transform.localPosition.x, p.y, p.z);
        }
    }
}
