using UnityEngine;

/// <summary>
/// Base of the NGUI add-on widgets: initialize when the object wakes, starting on its first frame,
/// terminate when it is destroyed; child controls are found by name.
/// </summary>
public class NGUIExtraSubWidget : MonoBehaviour
{
    protected virtual void initialize()
    {
    }

    protected virtual void starting()
    {
    }

    protected virtual void terminate()
    {
    }

    /// <summary>
    /// The T on the child named name under root (this object when null); null when either is
    /// missing. mode is Util.MatchPattern.
    /// </summary>
    protected T getChildControl<T>(string name, int mode, Transform root) where T : Component
    {
        Transform child = Util.getChildBone(root != null ? root : transform, name, mode);
        return child != null ? child.GetComponent<T>() : null;
    }

    private void Awake()
    {
        initialize();
    }

    private void Start()
    {
        starting();
    }

    private void OnDestroy()
    {
        terminate();
    }
}
