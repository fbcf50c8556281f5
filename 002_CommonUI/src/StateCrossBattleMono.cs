using UnityEngine;

/// <summary>
/// The cross-server battle screen's object: it notes whether the screen is being pressed and
/// tells the script (s) each time a press starts.
/// </summary>
public class StateCrossBattleMono : MonoBehaviour
{
    public delegate void SimpleDelegate();

    public bool mousePush;
    public SimpleDelegate s;

    /// <summary>A line the script shows to check it reached this object.</summary>
    public string GetTest()
    {
        return "StateCrossBattleMono " + name + (mousePush ? " pressed" : " released");
    }

    void Update()
    {
        bool down = Input.GetMouseButton(0);
        if (down && !mousePush && s != null)
        {
            s();
        }
        mousePush = down;
    }
}
