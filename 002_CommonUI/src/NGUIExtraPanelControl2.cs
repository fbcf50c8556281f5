/*
 * Provides the same scroll window as NGUIExtraPanelControl, built on NGUIExtraHyperText2, with two
 * differences. AlignmentTable only records the anchor side as a type number and never moves the
 * panel, so sliders are rebuilt at the panel's current position when the side changes. FixedUpdate
 * moves the text only after OnScroll or the public addScrollValue has set scrollUpdated, and
 * clears the flag after one move. The vertical slider starts at value 1, but that value reaches
 * the text only with the first scroll.
 */
using System;
using UnityEngine;

public class NGUIExtraPanelControl2 : MonoBehaviour
{
    private UnityEngine.Transform trans;
    private UnityEngine.Transform currentHyperTextTrans;
    private UnityEngine.Transform currentPanelTrans;
    /// <summary>
    /// Anchor side as a type number 0 to 8, in the order of the chain in AlignmentTable; 0 also
    /// covers a missing anchor.
    /// </summary>
    private int currentUITableType;
    /// <summary>
    /// Type each slider was last built for; starting at 0 matches a TopLeft or missing anchor.
    /// </summary>
    private int originTypeH;
    private int originTypeV;
    private float height;
    private NGUIExtraHyperText2 hyperText;
    private UIPanel panel;
    /// <summary>
    /// Set by OnScroll and cleared by FixedUpdate after it repositions the text once.
    /// </summary>
    private bool scrollUpdated;
    private UISlider sliderH;
    /// <summary>
    /// Fraction of each scroll delta taken off sliderV.
    /// </summary>
    private float scrollWheelFactor = 0.5f;
    private UISlider sliderV;
    /// <summary>
    /// Content height plus one scrollbar height, refreshed every AlignmentTable call; totalWidth is
    /// the line width read once in Start.
    /// </summary>
    private float totalHeight;
    private float totalWidth;
    private float width;

    /// <summary>
    /// Lets other code scroll by a delta; it goes through OnScroll, so the same active and height
    /// checks apply and the flag is set.
    /// </summary>
    public void addScrollValue(float deltaValue)
    {
        this.OnScroll(deltaValue);
    }

    /// <summary>
    /// Called every FixedUpdate. It works out the anchor type, then makes sure each overflowing
    /// axis has a slider, rebuilding one only when the type differs from the one it was built for.
    /// </summary>
    private void AlignmentTable()
    {
        this.totalHeight = this.hyperText.totalHeight + this.hyperText.scrollbarHeight;
        UIAnchor anchor = null;
        UnityEngine.Transform parent = this.trans.parent;
        anchor = parent.GetComponent<UIAnchor>();
        // If no parent has a UIAnchor, the type is that of TopLeft.
        while (anchor == null)
        {
            parent = parent.parent;
            if (parent == null)
            {
                break;
            }
            anchor = parent.GetComponent<UIAnchor>();
        }
        // Only the type is recorded; the panel's position is left where it is.
        if (anchor == null || anchor.side == UIAnchor.Side.TopLeft)
        {
            this.currentUITableType = 0;
        }
        else if (anchor.side == UIAnchor.Side.Left)
        {
            this.currentUITableType = 1;
        }
        else if (anchor.side == UIAnchor.Side.BottomLeft)
        {
            this.currentUITableType = 2;
        }
        else if (anchor.side == UIAnchor.Side.Top)
        {
            this.currentUITableType = 3;
        }
        else if (anchor.side == UIAnchor.Side.Center)
        {
            this.currentUITableType = 4;
        }
        else if (anchor.side == UIAnchor.Side.Bottom)
        {
            this.currentUITableType = 5;
        }
        else if (anchor.side == UIAnchor.Side.TopRight)
        {
            this.currentUITableType = 6;
        }
        else if (anchor.side == UIAnchor.Side.Right)
        {
            this.currentUITableType = 7;
        }
        else if (anchor.side == UIAnchor.Side.BottomRight)
        {
            this.currentUITableType = 8;
        }
        // Sliders are taken from this panel's own references, so each panel keeps its own sliders.
        GameObject gameObjectHorizonthalSlider = (this.sliderH != null) ? this.sliderH.gameObject : null;
        GameObject gameObjectVerticalSlider = (this.sliderV != null) ? this.sliderV.gameObject : null;
        // A horizontal slider is wanted only when the box is narrower than the line width, for
        // example a box of 300 against a line of 450.
        if (this.hyperText.panelBox.x < this.hyperText.lineWidth)
        {
            if (this.originTypeH != this.currentUITableType)
            {
                if (gameObjectHorizonthalSlider == null)
                {
                    this.sliderH = this.createHorizontalSlider(this.currentPanelTrans.localPosition);
                }
                else
                {
                    // The destroyed slider is replaced by one built at the panel's present local
                    // position.
                    UnityEngine.Object.Destroy(gameObjectHorizonthalSlider, 0f);
                    this.sliderH = this.createHorizontalSlider(this.currentPanelTrans.localPosition);
                }
                this.originTypeH = this.currentUITableType;
            }
            else if (gameObjectHorizonthalSlider == null)
            {
                this.sliderH = this.createHorizontalSlider(this.currentPanelTrans.localPosition);
            }
        }
        // totalHeight includes one scrollbar height, so a box of 200 with content of 190 and a
        // scrollbar of 20 gives 210 and still calls for a vertical slider.
        if (this.hyperText.panelBox.y < this.totalHeight)
        {
            if (this.originTypeV != this.currentUITableType)
            {
                if (gameObjectVerticalSlider == null)
                {
                    this.sliderV = this.createVerticalSlider(this.currentPanelTrans.localPosition);
                }
                else
                {
                    UnityEngine.Object.Destroy(gameObjectVerticalSlider, 0f);
                    this.sliderV = this.createVerticalSlider(this.currentPanelTrans.localPosition);
                }
                this.originTypeV = this.currentUITableType;
            }
            else if (gameObjectVerticalSlider == null)
            {
                this.sliderV = this.createVerticalSlider(this.currentPanelTrans.localPosition);
            }
        }
    }

    /// <summary>
    /// The layout runs every step, but the text moves only on the step after a scroll. The offset
    /// is value times the hidden extent: with totalHeight 800, height 400 and sliderV at 1, y
    /// becomes 400, showing the bottom of the text.
    /// </summary>
    private void FixedUpdate()
    {
        this.AlignmentTable();
        if (this.scrollUpdated)
        {
            if ((this.sliderH != null) && (this.sliderV != null))
            {
                this.currentHyperTextTrans.localPosition = new Vector3(-this.sliderH.value * (this.totalWidth - this.width), this.sliderV.value * (this.totalHeight - this.height), this.currentHyperTextTrans.localPosition.z);
            }
            else if ((this.sliderH != null) && (this.sliderV == null))
            {
                this.currentHyperTextTrans.localPosition = new Vector3(-this.sliderH.value * (this.totalWidth - this.width), 0f, this.currentHyperTextTrans.localPosition.z);
            }
            else if ((this.sliderH == null) && (this.sliderV != null))
            {
                this.currentHyperTextTrans.localPosition = new Vector3(0f, this.sliderV.value * (this.totalHeight - this.height), this.currentHyperTextTrans.localPosition.z);
            }
            // Clearing here means slider changes that do not pass through OnScroll leave the text
            // in place until the next scroll.
            this.scrollUpdated = false;
        }
    }

    /// <summary>
    /// Builds a horizontal slider under the panel's parent. It has a trigger strip width by
    /// scrollbarHeight just below the visible area, a background sprite and a thumb, and is offset
    /// by the panel position to line up with the panel.
    /// </summary>
    private UISlider createHorizontalSlider(Vector3 position)
    {
        GameObject o = new GameObject("horizonthalSlider");
        o.layer = 9;
        o.transform.parent = this.trans.parent;
        BoxCollider collider = o.AddComponent<BoxCollider>();
        // The strip spans y from -height down to -height - scrollbarHeight.
        collider.center = new Vector3(this.width / 2f, -this.height - (this.hyperText.scrollbarHeight / 2f), 0f);
        collider.size = new Vector3(this.width, this.hyperText.scrollbarHeight, 1f);
        collider.isTrigger = true;
        UISlider slider = o.AddComponent<UISlider>();
        slider.transform.localPosition = new Vector3(0f, 0f, 0f);
        slider.transform.localScale = Vector3.one;
        slider.value = 0f;
        GameObject o2 = new GameObject("foreground");
        o2.layer = 9;
        o2.transform.parent = slider.transform;
        GameObject o3 = new GameObject("background");
        o3.layer = 9;
        o3.transform.parent = slider.transform;
        UISprite sprite = o3.AddComponent<UISprite>();
        sprite.atlas = this.hyperText.scrollbarButtonAtlas;
        sprite.spriteName = this.hyperText.scrollbarBackgroundName;
        sprite.color = this.hyperText.scrollbarBackgroundColor;
        sprite.pivot = UIWidget.Pivot.TopLeft;
        sprite.depth = 1;
        sprite.transform.localScale = new Vector3(this.width, this.hyperText.scrollbarHeight, 1f);
        sprite.transform.localPosition = new Vector3(0f, -this.height, 0f);
        GameObject o4 = new GameObject("thumb");
        o4.layer = 9;
        o4.transform.parent = slider.transform;
        BoxCollider collider2 = o4.AddComponent<BoxCollider>();
        collider2.center = new Vector3(collider2.size.x / 2f, -collider2.size.y / 2f, -1f);
        collider2.isTrigger = true;
        UISprite sprite2 = o4.AddComponent<UISprite>();
        sprite2.atlas = this.hyperText.scrollbarButtonAtlas;
        sprite2.spriteName = this.hyperText.scrollbarButtonName;
        sprite2.color = this.hyperText.scrollbarButtonColor;
        sprite2.pivot = UIWidget.Pivot.TopLeft;
        sprite2.depth = 2;
        sprite2.transform.localScale = new Vector3(this.hyperText.scrollbarWidth, this.hyperText.scrollbarHeight, 1f);
        sprite2.transform.localPosition = new Vector3(0f, -this.height, 0f);
        slider.foregroundWidget = o2.transform.GetComponent<UIWidget>();
        slider.thumb = o4.transform;
        slider.transform.localPosition = new Vector3(slider.transform.localPosition.x + position.x, slider.transform.localPosition.y + position.y, slider.transform.localPosition.z);
        return slider;
    }

    /// <summary>
    /// Builds the vertical counterpart: a column scrollbarWidth wide to the right of the visible
    /// area. It fills top to bottom, starts at value 1 and gets an NGUIExtraSliderScrollControl.
    /// </summary>
    private UISlider createVerticalSlider(Vector3 position)
    {
        GameObject o = new GameObject("verticalSlider");
        o.layer = 9;
        o.transform.parent = this.trans.parent;
        BoxCollider collider = o.AddComponent<BoxCollider>();
        collider.center = new Vector3(this.width + (this.hyperText.scrollbarWidth / 2f), -this.height / 2f, 0f);
        collider.size = new Vector3(this.hyperText.scrollbarWidth, -this.height, 1f);
        collider.isTrigger = true;
        UISlider slider = o.AddComponent<UISlider>();
        slider.transform.localPosition = Vector3.zero;
        slider.transform.localScale = Vector3.one;
        slider.value = 1f;
        slider.fillDirection = UIProgressBar.FillDirection.TopToBottom;
        GameObject o2 = new GameObject("foreground");
        o2.layer = 9;
        o2.transform.parent = slider.transform;
        GameObject o3 = new GameObject("background");
        o3.layer = 9;
        o3.transform.parent = slider.transform;
        UISprite sprite = o3.AddComponent<UISprite>();
        sprite.atlas = this.hyperText.scrollbarButtonAtlas;
        sprite.spriteName = this.hyperText.scrollbarBackgroundName;
        sprite.color = this.hyperText.scrollbarBackgroundColor;
        sprite.pivot = UIWidget.Pivot.TopLeft;
        sprite.depth = 1;
        sprite.transform.localScale = new Vector3(this.hyperText.scrollbarWidth, this.height, 1f);
        sprite.transform.localPosition = new Vector3(this.width, 0f, 0f);
        GameObject o4 = new GameObject("thumb");
        o4.layer = 9;
        o4.transform.parent = slider.transform;
        BoxCollider collider2 = o4.AddComponent<BoxCollider>();
        collider2.center = new Vector3(collider2.size.x / 2f, -collider2.size.y / 2f, -1f);
        collider2.isTrigger = true;
        UISprite sprite2 = o4.AddComponent<UISprite>();
        sprite2.atlas = this.hyperText.scrollbarButtonAtlas;
        sprite2.spriteName = this.hyperText.scrollbarButtonName;
        sprite2.color = this.hyperText.scrollbarButtonColor;
        sprite2.pivot = UIWidget.Pivot.TopLeft;
        sprite2.depth = 2;
        sprite2.transform.localScale = new Vector3(this.hyperText.scrollbarWidth, this.hyperText.scrollbarHeight, 1f);
        sprite2.transform.localPosition = new Vector3(this.width, 0f, 0f);
        slider.foregroundWidget = o2.transform.GetComponent<UIWidget>();
        slider.thumb = o4.transform;
        slider.transform.localPosition = new Vector3(slider.transform.localPosition.x + position.x, slider.transform.localPosition.y + position.y, slider.transform.localPosition.z);
        o.AddComponent<NGUIExtraSliderScrollControl>();
        return slider;
    }

    /// <summary>
    /// Acts only while active and when the content is taller than height. A delta of 0.2 takes 0.1
    /// off sliderV and marks the text for repositioning.
    /// </summary>
    private void OnScroll(float delta)
    {
        if (this.gameObject.activeInHierarchy && (this.hyperText.totalHeight > this.height))
        {
            this.sliderV.value -= delta * this.scrollWheelFactor;
            this.scrollUpdated = true;
        }
    }

    /// <summary>
    /// Caches transforms and sizes before the first FixedUpdate, and needs a UIPanel here and an
    /// NGUIExtraHyperText2 below. The clip centre (width/2, -height/2) makes the visible area
    /// extend right and down from the panel origin.
    /// </summary>
    private void Start()
    {
        this.trans = this.transform;
        if (this.panel == null)
        {
            this.panel = this.GetComponent<UIPanel>();
        }
        if (this.hyperText == null)
        {
            this.hyperText = this.trans.GetComponentInChildren<NGUIExtraHyperText2>();
        }
        this.width = this.hyperText.panelBox.x + this.hyperText.scrollbarWidth;
        this.height = this.hyperText.panelBox.y + this.hyperText.scrollbarHeight;
        this.panel.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
        this.panel.baseClipRegion = new Vector4(this.width / 2f, -this.height / 2f, this.width, this.height);
        this.totalHeight = this.hyperText.totalHeight + this.hyperText.scrollbarHeight;
        this.totalWidth = this.hyperText.lineWidth;
        // A collider over the visible area lets the panel receive wheel events.
        BoxCollider collider = base.gameObject.AddComponent<BoxCollider>();
        collider.size = new Vector3(this.width, this.height, 1f);
        collider.center = new Vector3(this.width / 2f, -this.height / 2f, 0f);
        this.currentHyperTextTrans = this.hyperText.transform;
        this.currentPanelTrans = this.panel.transform;
    }
}
