using UnityEngine;

/// <summary>
/// The developer menu: a "Debug" button that opens the list of entries, one button each. The
/// entries come from the components of its object that answer "UpdateDebugMenu" at start.
/// </summary>
public class DebugMenu : MonoBehaviour
{
    public readonly MenuSet rootMenu = new MenuSet("Debug", null, null);
    public bool isOpen;

    void Start()
    {
        gameObject.SendMessage("UpdateDebugMenu", this, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Runs the entry; the menu closes unless its action keeps it open.
    /// </summary>
    public void Choose(MenuSet entry)
    {
        isOpen = entry.action != null && entry.action();
    }

    void OnGUI()
    {
        if (!isOpen)
        {
            isOpen = GUI.Button(new Rect(Screen.width - 110, 10, 100, 30), rootMenu.name);
            return;
        }
        for (int i = 0; i < rootMenu.children.Count; i++)
        {
            MenuSet entry = rootMenu.children[i];
            if (GUI.Button(new Rect(Screen.width - 210, 10 + 35 * i, 200, 30), entry.Label))
            {
                Choose(entry);
                return;
            }
        }
    }
}
