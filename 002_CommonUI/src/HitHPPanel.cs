/*
 * Spawns floating hit numbers: each call clones a hidden template label, places it at the given
 * local position and, if the clone has a TweenPosition, moves it 150 units up and destroys it when
 * that tween finishes.
 */
using UnityEngine;


public class HitHPPanel : NGUIExtraPanel<HitHPPanel>
{
    public UILabel labTemplate;
    public static HitHPPanel Show()
    {
        return CreateShow(true, "panel_hit_num", true, null, false, false);
    }

    // Use this for initialization
    void Start()
    {
        labTemplate.gameObject.SetActive(false);
    }

    public void showHitHpNum(Vector3 begion, int hitHP,string name)
    {
        if (labTemplate == null)
        {
            return;
        }
        var o = (UILabel)Instantiate(labTemplate);
        o.name = name;
        o.gameObject.SetActive(true);
        o.transform.parent = labTemplate.transform.parent;
        o.transform.rotation = labTemplate.transform.rotation;
        o.transform.localScale = labTemplate.transform.localScale;
        o.transform.localPosition = begion;
        o.text = hitHP.ToString();
        var twenPos = o.gameObject.GetComponent<TweenPosition>();
        // Without a TweenPosition the clone is left in place and never destroyed here.
        if (twenPos == null)
        {
            return;
        }
        twenPos.from = begion;
        twenPos.to =begion + Vector3.up * 150;
        EventDelegate.Add(twenPos.onFinished, () =>
        {
            GameObject.Destroy(twenPos.gameObject);
        });
    }
}
