using System.Collections.Generic;

/// <summary>
/// An entry of the debug menu: its name, what choosing it does, and the on/off state it shows
/// (none when the state query is null). Entries may hold entries.
/// </summary>
public class MenuSet
{
    /// <summary>
    /// An action answers whether the menu stays open; a state query answers on or off.
    /// </summary>
    public delegate bool MenuDelegate();

    public readonly string name;
    public readonly MenuDelegate action;
    public readonly MenuDelegate state;
    public readonly List<MenuSet> children = new List<MenuSet>();

    public MenuSet(string name, MenuDelegate action, MenuDelegate state)
    {
        this.name = name;
        this.action = action;
        this.state = state;
    }

    public void AddChild(MenuSet child)
    {
        children.Add(child);
    }

    /// <summary>
    /// The name with its state, e.g. "显示FPS [on]".
    /// </summary>
    public string Label
    {
        get { return state == null ? name : name + (state() ? " [on]" : " [off]"); }
    }
}
