// Stand-in for NGUI: event delegates and the input widgets (camera, input, toggle, slider,
// popup list). The host clicks and types through UICamera.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public void Execute()
    {
        if (mCallback != null)
        {
            mCallback();
        }
    }

    /// <summary>
    /// Adds the callback even when the list already holds it, unlike NGUI, which returns the
    /// existing delegate and adds nothing.
    /// </summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    // Runs every delegate of the list.
    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate del in list.ToArray())
        {
            del.Execute();
        }
    }
}

public class UICamera : MonoBehaviour
{
    public delegate void OnScreenResize();

    public static OnScreenResize onScreenResize;
    /// <summary>
    /// A plain field here, so setting it sends no OnSelect messages, unlike NGUI's selectedObject
    /// property.
    /// </summary>
    public static GameObject selectedObject;

    // Host input: clicks the object found by name or path, as a tap on it would. False if absent.
    public static bool Click(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null || !go.activeInHierarchy)
        {
            return false;
        }
        selectedObject = go;
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        return true;
    }

    // Host input: selects the named object's UIInput and types the text into it; on a popup list,
    // picks the item of that text.
    public static bool Type(string name, string text)
    {
        GameObject go = GameObject.Find(name);
        UIPopupList list = go != null ? go.GetComponent<UIPopupList>() : null;
        if (list != null && go.activeInHierarchy && list.items.Contains(text))
        {
            selectedObject = go;
            list.value = text;
            return true;
        }
        UIInput input = go != null ? go.GetComponent<UIInput>() : null;
        if (input == null)
        {
            return false;
        }
        selectedObject = go;
        input.value = text;
        return true;
    }

    // Host output: every active label, input and popup list, one a line as "path: text".
    public static string Dump()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (Object o in Object.FindObjectsOfType(typeof(UILabel)))
        {
            UILabel label = (UILabel)o;
            if (label.gameObject.activeInHierarchy)
            {
                sb.Append(PathOf(label.transform)).Append(": \"").Append(label.text).AppendLine("\"");
            }
        }
        foreach (Object o in Object.FindObjectsOfType(typeof(UIInput)))
        {
            UIInput input = (UIInput)o;
            if (input.gameObject.activeInHierarchy)
            {
                sb.Append(PathOf(input.transform)).Append(": [").Append(input.value).AppendLine("]");
            }
        }
        foreach (Object o in Object.FindObjectsOfType(typeof(UIPopupList)))
        {
            UIPopupList list = (UIPopupList)o;
            if (list.gameObject.activeInHierarchy)
            {
                sb.Append(PathOf(list.transform)).Append(": <").Append(list.value).Append("> ").AppendLine(string.Join(",", list.items));
            }
        }
        return sb.ToString();
    }

    private static string PathOf(Transform t)
    {
        return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }
}

public class UIInput : MonoBehaviour
{
    private string mValue = string.Empty;

    public string value
    {
        get { return mValue; }
        // Only stores the text. NGUI's UIInput also runs onChange when the value changes; this
        // stub does not.
        set { mValue = value ?? string.Empty; }
    }
}

public class UIToggle : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    private bool mValue;

    public bool value
    {
        get { return mValue; }
        set
        {
            if (value == mValue)
            {
                return;
            }
            mValue = value;
            // Unlike NGUI, UIToggle.current is not set while onChange runs, and no toggle group is
            // applied.
            EventDelegate.Execute(onChange);
        }
    }

    private void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }
}

public class UIProgressBar : MonoBehaviour
{
    public enum FillDirection
    {
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom,
    }

    public FillDirection fillDirection = FillDirection.LeftToRight;
    public UIWidget foregroundWidget;
    public Transform thumb;
    private float mValue = 1f;

    // 0..1.
    public float value
    {
        get { return mValue; }
        // Only stores the clamped value. NGUI's progress bar also runs its onChange and redraws
        // its foreground.
        set { mValue = Mathf.Clamp01(value); }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIPopupList : MonoBehaviour
{
    public static UIPopupList current;
    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    private string mValue;

    public string value
    {
        get { return mValue; }
        set
        {
            if (value == mValue)
            {
                return;
            }
            mValue = value;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
            // As NGUI's older lists did, the object's scripts hear of the new selection too.
            gameObject.SendMessage("OnSelectionChange", mValue, SendMessageOptions.DontRequireReceiver);
        }
    }
}
