// Stand-in for NGUI: tweens that move, fade and scale their object over the player loop's time.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float delay;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float mFactor;
    private float mDelayLeft;

    public void ResetToBeginning()
    {
        mFactor = 0f;
        mDelayLeft = delay;
        Sample(mFactor);
    }

    public void PlayForward()
    {
        mDelayLeft = delay;
        enabled = true;
    }

    protected virtual void Update()
    {
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= Time.deltaTime;
            return;
        }
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        // The tween here is linear and plays once only. NGUI's animation curve and its loop and
        // ping-pong styles are absent.
        mFactor = Mathf.Clamp01(mFactor + step);
        Sample(mFactor);
        if (mFactor >= 1f)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    // Applies the tween at factor 0..1.
    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.localPosition = from + (to - from) * factor;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Sample(float factor)
    {
        transform.localScale = from + (to - from) * factor;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Sample(float factor)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect != null)
        {
            rect.alpha = from + (to - from) * factor;
        }
    }
}
