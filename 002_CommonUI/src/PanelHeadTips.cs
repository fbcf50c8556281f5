using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Interim (issue 56 owns PanelHeadTips): the panel of floating texts over the battle, here only
/// its pool of labels. A label carries two fades, two moves and a scale; it goes back to the pool
/// when its second fade ends.
/// </summary>
public class PanelHeadTips : MonoBehaviour
{
    private static PanelHeadTips sInstance;
    private readonly List<UILabel> mLabels = new List<UILabel>();

    public static PanelHeadTips Instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = new GameObject("PanelHeadTips");
                GameObject root = GameObject.Find("UI Root");
                if (root != null)
                {
                    go.transform.parent = root.transform;
                }
                sInstance = go.AddComponent<PanelHeadTips>();
            }
            return sInstance;
        }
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
