// Stand-in for iTween: a tween is a component on the target object that the player loop updates.
// It moves, scales or interpolates a value from its start to its end over the given time (after the
// delay), and sends onstart, onupdate and oncomplete to the target by name. Keys match in any case.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInQuad,
        easeOutQuad,
        easeInOutQuad
    }

    private string mKind;
    private Dictionary<string, object> mArgs;
    private float mTime = 1f;
    private float mDelay;
    /// <summary>
    /// The default curve here is easeOutQuad, while iTween's own default is easeOutExpo.
    /// </summary>
    private EaseType mEase = EaseType.easeOutQuad;
    private float mElapsed;
    private bool mStarted;
    private object mFrom;
    private object mTo;
    private bool mPaused;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        // An odd final key is dropped silently, while iTween logs an error for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            h[args[i]] = args[i + 1];
        }
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args);
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, "value", args);
    }

    // Waits for the time; onupdate gets the seconds passed.
    public static void TimeTo(GameObject target, Hashtable args)
    {
        Launch(target, "time", args);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>())
        {
            Destroy(t);
        }
    }

    public static void Pause(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>())
        {
            t.mPaused = true;
        }
    }

    public static void Resume(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>())
        {
            t.mPaused = false;
        }
    }

    private static void Launch(GameObject target, string kind, Hashtable args)
    {
        iTween t = target.AddComponent<iTween>();
        t.mKind = kind;
        t.mArgs = new Dictionary<string, object>();
        foreach (DictionaryEntry e in args)
        {
            t.mArgs[e.Key.ToString().ToLowerInvariant()] = e.Value;
        }
        object v;
        if (t.mArgs.TryGetValue("time", out v))
        {
            t.mTime = Convert.ToSingle(v);
        }
        if (t.mArgs.TryGetValue("delay", out v))
        {
            t.mDelay = Convert.ToSingle(v);
        }
        if (t.mArgs.TryGetValue("easetype", out v))
        {
            // Only the four names above parse, so Enum.Parse throws for other curve names that
            // iTween accepts.
            t.mEase = v is EaseType ? (EaseType)v : (EaseType)Enum.Parse(typeof(EaseType), v.ToString(), true);
        }
    }

    private void Update()
    {
        if (mPaused || mArgs == null)
        {
            return;
        }
        mElapsed += Time.deltaTime;
        if (mElapsed < mDelay)
        {
            return;
        }
        if (!mStarted)
        {
            mStarted = true;
            Begin();
            Send("onstart", null);
        }
        float t = mTime <= 0 ? 1f : Mathf.Clamp01((mElapsed - mDelay) / mTime);
        object value = Apply(Ease(t));
        Send("onupdate", value);
        if (t >= 1f)
        {
            // The "looptype" key is ignored, so every tween ends and removes itself, unlike
            // iTween's loop and pingPong.
            Send("oncomplete", null);
            Destroy(this);
        }
    }

    // Takes the start values when the delay has passed, as iTween does.
    private void Begin()
    {
        if (mKind == "move")
        {
            // The "islocal" key is ignored and the move always uses world position.
            mFrom = transform.position;
            object p = mArgs["position"];
            mTo = p is Transform ? ((Transform)p).position : (Vector3)p;
        }
        else if (mKind == "scale")
        {
            mFrom = transform.localScale;
            object s = mArgs["scale"];
            mTo = s is Transform ? ((Transform)s).localScale : (Vector3)s;
        }
        else if (mKind == "value")
        {
            mFrom = mArgs["from"];
            mTo = mArgs["to"];
        }
    }

    private object Apply(float e)
    {
        if (mKind == "move")
        {
            transform.position = Vector3.Lerp((Vector3)mFrom, (Vector3)mTo, e);
            return null;
        }
        if (mKind == "scale")
        {
            transform.localScale = Vector3.Lerp((Vector3)mFrom, (Vector3)mTo, e);
            return null;
        }
        if (mKind == "value")
        {
            if (mFrom is Color)
            {
                return Color.Lerp((Color)mFrom, (Color)mTo, e);
            }
            if (mFrom is Vector3)
            {
                return Vector3.Lerp((Vector3)mFrom, (Vector3)mTo, e);
            }
            if (mFrom is Vector2)
            {
                return Vector2.Lerp((Vector2)mFrom, (Vector2)mTo, e);
            }
            float a = Convert.ToSingle(mFrom);
            return a + (Convert.ToSingle(mTo) - a) * e;
        }
        return Mathf.Min(mElapsed - mDelay, mTime);
    }

    private float Ease(float t)
    {
        switch (mEase)
        {
            case EaseType.easeInQuad:
                return t * t;
            case EaseType.easeOutQuad:
                return -t * (t - 2f);
            case EaseType.easeInOutQuad:
                return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            default:
                return t;
        }
    }

    // Calls the named method on the target (or on "<name>target"), passing the value or the
    // "<name>params" argument.
    private void Send(string key, object value)
    {
        object method;
        if (!mArgs.TryGetValue(key, out method) || method == null)
        {
            return;
        }
        object target;
        GameObject go = mArgs.TryGetValue(key + "target", out target) ? (GameObject)target : gameObject;
        object param;
        if (mArgs.TryGetValue(key + "params", out param))
        {
            value = param;
        }
        go.SendMessage(method.ToString(), value, SendMessageOptions.DontRequireReceiver);
    }
}
