using UnityEngine;

/// <summary>
/// Registers a screen class under a name: CreateView puts a new T on its own object under the
/// parent screen.
/// </summary>
public class ScreenViewProxy<T> : IScreenViewProxy where T : ScreenView
{
    private string mName;

    public ScreenViewProxy(string name)
    {
        mName = name;
    }

    public string name
    {
        get { return mName; }
    }

    public virtual ScreenView CreateView(ScreenView parent)
    {
        GameObject go = new GameObject(mName);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go.AddComponent<T>();
    }
}
