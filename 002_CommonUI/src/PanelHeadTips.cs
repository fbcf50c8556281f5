using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The NGUI panel that holds the tips shown over units' heads, shown from login on. Its labels
/// are pooled: a label carries two fades, two moves and a scale, and goes back to the pool when
/// its second fade ends.
/// </summary>
public class PanelHeadTips : NGUIExtraPanel<PanelHeadTips>
{
    private readonly List<UILabel> mLabels = new List<UILabel>();

    public static PanelHeadTips Instance
    {
        get { return Get(); }
    }

    public static void Show()
    {
        CreateShow(true, "PanelHeadTips", true, null, false, false);
    }

    public UILabel ApplyLabel()
    {
        mLabels.RemoveAll(l => l == null);
        UILabel label = mLabels.Find(l => !l.gameObject.activeSelf);
        if (label == null)
        {
            GameObject go = new GameObject("headTip");
            go.transform.parent = transform;
            label = go.AddComponent<UILabel>();
            go.AddComponent<TweenAlpha>();
            TweenAlpha fade = go.AddComponent<TweenAlpha>();
            go.AddComponent<TweenPosition>();
            go.AddComponent<TweenPosition>();
            go.AddComponent<TweenScale>();
            EventDelegate.Add(fade.onFinished, delegate () { go.SetActive(false); });
            mLabels.Add(label);
        }
        label.gameObject.SetActive(true);
        return label;
    }
}
