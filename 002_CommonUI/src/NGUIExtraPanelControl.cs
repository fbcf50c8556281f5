/*
 * Makes an NGUI panel a scrollable window over a hyper-text child. Start sizes the panel's clip
 * region and a collider from the text's box plus the slider size, and each FixedUpdate runs
 * AlignmentTable and then shifts the text by the slider values. AlignmentTable finds the nearest
 * UIAnchor above the panel, moves the panel to suit its side and records that side as a type
 * number from 0 to 8. It then builds a horizontal or vertical slider when the text is wider or
 * taller than the box, and rebuilds a slider when the type changes. The sliders are siblings of
 * the panel, not children, so they stay put while the text scrolls; mouse-wheel input reaches
 * OnScroll and lowers the vertical slider value.
 */
using System;
using UnityEngine;

public class NGUIExtraPanelControl : MonoBehaviour
{
    private UnityEngine.Transform trans;
    private UnityEngine.Transform currentHyperTextTrans;
    private UnityEngine.Transform currentPanelTrans;
    /// <summary>
    /// Anchor side as set by AlignmentTable: 0 TopLeft or no anchor, 1 Left, 2 BottomLeft, 3 Top, 4
    /// Center, 5 Bottom, 6 TopRight, 7 Right, 8 BottomRight.
    /// </summary>
    private int currentUITableType;
    /// <summary>
    /// Visible height, the hyper text's box height plus one slider height, set once in Start; width
    /// is built the same way from the slider width.
    /// </summary>
    private float height;
    private NGUIExtraHyperText hyperText;
    /// <summary>
    /// Type number each slider was last built for; both start at 0, so under a TopLeft or missing
    /// anchor the first slider is built through the plain creation branch rather than a rebuild.
    /// </summary>
    private int originTypeH;
    private int originTypeV;
    private UIPanel panel;
    private UISlider scrollbarH;
    /// <summary>
    /// Fraction of the wheel delta that OnScroll takes off the vertical slider value.
    /// </summary>
    private float scrollWheelFactor = 0.5f;
    private UISlider scrollbarV;
    /// <summary>
    /// Content height plus one slider height, refreshed on every AlignmentTable call, while
    /// totalWidth is taken only once in Start.
    /// </summary>
    private float totalHeight;
    private float totalWidth;
    private float width;

    /// <summary>
    /// Called every FixedUpdate. It places the panel by its anchor side, then makes sure each
    /// overflowing axis has a slider. A slider is destroyed and rebuilt only when the type number
    /// differs from the one it was built for, because a slider's position is fixed when it is made;
    /// an unchanged layout creates no new objects.
    /// </summary>
    private void AlignmentTable()
    {
        this.totalHeight = this.hyperText.TotalHeight + this.hyperText.sliderHeight;
        UIAnchor anchor = null;
        UnityEngine.Transform parent = this.trans.parent;
        anchor = parent.GetComponent<UIAnchor>();
        // Walks up the parents to the nearest UIAnchor. If none is found, the panel is placed as
        // for TopLeft.
        while (anchor == null)
        {
            parent = parent.parent;
            if (parent == null)
            {
                break;
            }
            anchor = parent.GetComponent<UIAnchor>();
        }
        // Offsets come from the box and slider sizes: with dialogbox (300, 200) and slider height
        // 20, a Left anchor puts the panel at y = 100 + 20 = 120 and BottomLeft at y = 200 + 40 =
        // 240.
        if (anchor == null || anchor.side == UIAnchor.Side.TopLeft)
        {
            this.currentPanelTrans.localPosition = new Vector3(0f, 0f, 0f);
            this.currentUITableType = 0;
        }
        else if (anchor.side == UIAnchor.Side.Left)
        {
            this.currentPanelTrans.localPosition = new Vector3(0f, this.hyperText.dialogbox.y / 2f + this.hyperText.sliderHeight, 0f);
            this.currentUITableType = 1;
        }
        else if (anchor.side == UIAnchor.Side.BottomLeft)
        {
            this.currentPanelTrans.localPosition = new Vector3(0f, this.hyperText.dialogbox.y + (this.hyperText.sliderHeight * 2f), 0f);
            this.currentUITableType = 2;
        }
        else if (anchor.side == UIAnchor.Side.Top)
        {
            this.currentPanelTrans.localPosition = new Vector3(-this.hyperText.dialogbox.x / 2f, 0f, 0f);
            this.currentUITableType = 3;
        }
        else if (anchor.side == UIAnchor.Side.Center)
        {
            this.currentPanelTrans.localPosition = new Vector3(-this.hyperText.dialogbox.x / 2f, this.hyperText.dialogbox.y / 2f + this.hyperText.sliderHeight, 0f);
            this.currentUITableType = 4;
        }
        else if (anchor.side == UIAnchor.Side.Bottom)
        {
            this.currentPanelTrans.localPosition = new Vector3(-this.hyperText.dialogbox.x / 2f, this.hyperText.dialogbox.y + (this.hyperText.sliderHeight * 2f), 0f);
            this.currentUITableType = 5;
        }
        // The right-side cases are separate checks after the chain; panel.transform is the same
        // transform Start stores in currentPanelTrans. With dialogbox.x 300 and slider width 20
        // they move the panel left by 300 + 40 = 340.
        if (anchor != null && anchor.side == UIAnchor.Side.TopRight)
        {
            this.panel.transform.localPosition = new Vector3(-this.hyperText.dialogbox.x - (this.hyperText.sliderWidth * 2f), 0f, 0f);
            this.currentUITableType = 6;
        }
        if (anchor != null && anchor.side == UIAnchor.Side.Right)
        {
            this.currentPanelTrans.localPosition = new Vector3(-this.hyperText.dialogbox.x - (this.hyperText.sliderWidth * 2f), this.hyperText.dialogbox.y / 2f + this.hyperText.sliderHeight, 0f);
            this.currentUITableType = 7;
        }
        if (anchor != null && anchor.side == UIAnchor.Side.BottomRight)
        {
            this.currentPanelTrans.localPosition = new Vector3(-this.hyperText.dialogbox.x - (this.hyperText.sliderWidth * 2f), this.hyperText.dialogbox.y + (this.hyperText.sliderHeight * 2f), 0f);
            this.currentUITableType = 8;
        }
        // Sliders are taken from this panel's own references, so each panel keeps its own sliders.
        GameObject gameObjectHorizonthalSlider = (this.scrollbarH != null) ? this.scrollbarH.gameObject : null;
        GameObject gameObjectVerticalSlider = (this.scrollbarV != null) ? this.scrollbarV.gameObject : null;
        // A horizontal slider is wanted only while the box is narrower than the hyper text's
        // remainingWidth, for example a box of 300 against 450.
        if (this.hyperText.dialogbox.x < this.hyperText.remainingWidth)
        {
            if (this.originTypeH != this.currentUITableType)
            {
                if (gameObjectHorizonthalSlider == null)
                {
                    this.scrollbarH = this.createHorizontalSlider(this.currentPanelTrans.localPosition);
                }
                else
                {
                    // Unity finishes destroying the old slider after the current update loop; the
                    // new one is built at the panel's present local position.
                    UnityEngine.Object.Destroy(gameObjectHorizonthalSlider, 0f);
                    this.scrollbarH = this.createHorizontalSlider(this.currentPanelTrans.localPosition);
                }
                this.originTypeH = this.currentUITableType;
            }
            else if (gameObjectHorizonthalSlider == null)
            {
                this.scrollbarH = this.createHorizontalSlider(this.currentPanelTrans.localPosition);
            }
        }
        // totalHeight includes one slider height, so with a box height of 200, content of 190 and
        // slider height 20, the total of 210 still exceeds 200 and a vertical slider is built.
        if (this.hyperText.dialogbox.y < this.totalHeight)
        {
            if (this.originTypeV != this.currentUITableType)
            {
                if (gameObjectVerticalSlider == null)
                {
                    this.scrollbarV = this.createVerticalSlider(this.currentPanelTrans.localPosition);
                }
                else
                {
                    UnityEngine.Object.Destroy(gameObjectVerticalSlider, 0f);
                    this.scrollbarV = this.createVerticalSlider(this.currentPanelTrans.localPosition);
                }
                this.originTypeV = this.currentUITableType;
            }
            else if (gameObjectVerticalSlider == null)
            {
                this.scrollbarV = this.createVerticalSlider(this.currentPanelTrans.localPosition);
            }
        }
    }

    /// <summary>
    /// Builds a slider object under the panel's parent. It has a trigger collider forming a strip
    /// width by sliderHeight just below the visible area, a background sprite over that strip and a
    /// thumb sprite sliderWidth by sliderHeight. The object is then offset by the given panel
    /// position so it lines up with the panel in their shared parent.
    /// </summary>
    private UISlider createHorizontalSlider(Vector3 position)
    {
        GameObject o = new GameObject("horizonthalSlider");
        o.layer = 9;
        o.transform.parent = this.trans.parent;
        BoxCollider collider = o.AddComponent<BoxCollider>();
        // The centre sits half a slider height below -height, so the strip covers y from -height
        // down to -height - sliderHeight.
        collider.center = new Vector3(this.width / 2f, -this.height - (this.hyperText.sliderHeight / 2f), 0f);
        collider.size = new Vector3(this.width, this.hyperText.sliderHeight, 1f);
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
        sprite.atlas = this.hyperText.sliderButtonAtlas;
        sprite.spriteName = this.hyperText.sliderBackgroundName;
        sprite.color = this.hyperText.sliderBackgroundColor;
        // TopLeft pivot makes localPosition the sprite's top-left corner, here the bottom edge of
        // the visible area.
        sprite.pivot = UIWidget.Pivot.TopLeft;
        // Background at depth 1 and thumb at depth 2 draw the thumb above the strip.
        sprite.depth = 1;
        sprite.transform.localScale = new Vector3(this.width, this.hyperText.sliderHeight, 1f);
        sprite.transform.localPosition = new Vector3(0f, -this.height, 0f);
        GameObject o4 = new GameObject("thumb");
        o4.layer = 9;
        o4.transform.parent = slider.transform;
        BoxCollider collider2 = o4.AddComponent<BoxCollider>();
        // Size has not been set yet, so this centre comes from the collider's default size; -1 on
        // z moves it off the strip collider's plane.
        collider2.center = new Vector3(collider2.size.x / 2f, -collider2.size.y / 2f, -1f);
        collider2.isTrigger = true;
        UISprite sprite2 = o4.AddComponent<UISprite>();
        sprite2.atlas = this.hyperText.sliderButtonAtlas;
        sprite2.spriteName = this.hyperText.sliderButtonName;
        sprite2.color = this.hyperText.sliderButtonColor;
        sprite2.pivot = UIWidget.Pivot.TopLeft;
        sprite2.depth = 2;
        sprite2.transform.localScale = new Vector3(this.hyperText.sliderWidth, this.hyperText.sliderHeight, 1f);
        sprite2.transform.localPosition = new Vector3(0f, -this.height, 0f);
        slider.foregroundWidget = o2.transform.GetComponent<UIWidget>();
        slider.thumb = o4.transform;
        // The slider was placed at zero, so this puts it at the panel's local position; since both
        // share the panel's parent, it starts at the panel's origin.
        slider.transform.localPosition = new Vector3(slider.transform.localPosition.x + position.x, slider.transform.localPosition.y + position.y, slider.transform.localPosition.z);
        return slider;
    }

    /// <summary>
    /// Builds the vertical counterpart: a column sliderWidth wide to the right of the visible area.
    /// It starts at value 0 and fills top to bottom, so the text starts at its top. It also gets an
    /// NGUIExtraSliderScrollControl component.
    /// </summary>
    private UISlider createVerticalSlider(Vector3 position)
    {
        GameObject o = new GameObject("verticalSlider");
        o.layer = 9;
        o.transform.parent = this.trans.parent;
        BoxCollider collider = o.AddComponent<BoxCollider>();
        // Centre x is width plus half a slider width, so the column spans x = width to width +
        // sliderWidth, for example 320 to 340.
        collider.center = new Vector3(this.width + (this.hyperText.sliderWidth / 2f), -this.height / 2f, 0f);
        collider.size = new Vector3(this.hyperText.sliderWidth, -this.height, 1f);
        collider.isTrigger = true;
        UISlider slider = o.AddComponent<UISlider>();
        slider.transform.localPosition = Vector3.zero;
        slider.transform.localScale = Vector3.one;
        slider.value = 0f;
        slider.fillDirection = UIProgressBar.FillDirection.TopToBottom;
        GameObject o2 = new GameObject("foreground");
        o2.layer = 9;
        o2.transform.parent = slider.transform;
        GameObject o3 = new GameObject("background");
        o3.layer = 9;
        o3.transform.parent = slider.transform;
        UISprite sprite = o3.AddComponent<UISprite>();
        sprite.atlas = this.hyperText.sliderButtonAtlas;
        sprite.spriteName = this.hyperText.sliderBackgroundName;
        sprite.color = this.hyperText.sliderBackgroundColor;
        sprite.pivot = UIWidget.Pivot.TopLeft;
        sprite.depth = 1;
        sprite.transform.localScale = new Vector3(this.hyperText.sliderWidth, this.height, 1f);
        sprite.transform.localPosition = new Vector3(this.width, 0f, 0f);
        GameObject o4 = new GameObject("thumb");
        o4.layer = 9;
        o4.transform.parent = slider.transform;
        BoxCollider collider2 = o4.AddComponent<BoxCollider>();
        collider2.center = new Vector3(collider2.size.x / 2f, -collider2.size.y / 2f, -1f);
        collider2.isTrigger = true;
        UISprite sprite2 = o4.AddComponent<UISprite>();
        sprite2.atlas = this.hyperText.sliderButtonAtlas;
        sprite2.spriteName = this.hyperText.sliderButtonName;
        sprite2.color = this.hyperText.sliderButtonColor;
        sprite2.pivot = UIWidget.Pivot.TopLeft;
        sprite2.depth = 2;
        sprite2.transform.localScale = new Vector3(this.hyperText.sliderWidth, this.hyperText.sliderHeight, 1f);
        sprite2.transform.localPosition = new Vector3(this.width, 0f, 0f);
        slider.foregroundWidget = o2.transform.GetComponent<UIWidget>();
        slider.thumb = o4.transform;
        slider.transform.localPosition = new Vector3(slider.transform.localPosition.x + position.x, slider.transform.localPosition.y + position.y, slider.transform.localPosition.z);
        o.AddComponent<NGUIExtraSliderScrollControl>();
        return slider;
    }

    /// <summary>
    /// Runs the layout every physics step, then moves the text by value times the hidden extent.
    /// With totalWidth 500, width 300 and value 0.5, x becomes -100. With totalHeight 800, height
    /// 400 and value 0.25, y becomes 100. An axis without a slider is set to 0, and z is kept.
    /// </summary>
    private void FixedUpdate()
    {
        this.AlignmentTable();
        if ((this.scrollbarH != null) && (this.scrollbarV != null))
        {
            this.currentHyperTextTrans.localPosition = new Vector3(-this.scrollbarH.value * (this.totalWidth - this.width), this.scrollbarV.value * (this.totalHeight - this.height), this.currentHyperTextTrans.localPosition.z);
        }
        else if ((this.scrollbarH != null) && (this.scrollbarV == null))
        {
            this.currentHyperTextTrans.localPosition = new Vector3(-this.scrollbarH.value * (this.totalWidth - this.width), 0f, this.currentHyperTextTrans.localPosition.z);
        }
        else if ((this.scrollbarH == null) && (this.scrollbarV != null))
        {
            this.currentHyperTextTrans.localPosition = new Vector3(0f, this.scrollbarV.value * (this.totalHeight - this.height), this.currentHyperTextTrans.localPosition.z);
        }
    }

    /// <summary>
    /// NGUI sends OnScroll to the object under the pointer, which the collider from Start makes
    /// this panel. It acts only while the panel is active and the content is taller than the
    /// visible height: a delta of 0.2 takes 0.1 off the vertical value.
    /// </summary>
    private void OnScroll(float delta)
    {
        if (base.gameObject.activeInHierarchy && (this.hyperText.TotalHeight > this.height))
        {
            this.scrollbarV.value -= delta * this.scrollWheelFactor;
        }
    }

    /// <summary>
    /// Unity runs Start before this component's first FixedUpdate, so the cached transforms and
    /// sizes are set before AlignmentTable reads them. It needs a UIPanel on this object and an
    /// NGUIExtraHyperText among its children.
    /// </summary>
    private void Start()
    {
        this.trans = base.transform;
        if (this.panel == null)
        {
            this.panel = base.GetComponent<UIPanel>();
        }
        if (this.hyperText == null)
        {
            this.hyperText = this.trans.GetComponentInChildren<NGUIExtraHyperText>();
        }
        // With dialogbox (300, 200) and a 20 by 20 slider, width is 320 and height 220.
        this.width = this.hyperText.dialogbox.x + this.hyperText.sliderWidth;
        this.height = this.hyperText.dialogbox.y + this.hyperText.sliderHeight;
        this.panel.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
        // The clip region is given as centre and size: centre (160, -110) with size 320 by 220
        // extends right and down from the panel origin, matching the top-left layout of the text
        // and sliders.
        this.panel.baseClipRegion = new Vector4(this.width / 2f, -this.height / 2f, this.width, this.height);
        this.totalHeight = this.hyperText.TotalHeight + this.hyperText.sliderHeight;
        this.totalWidth = this.hyperText.remainingWidth;
        // A collider over the visible area lets the panel receive pointer events such as OnScroll.
        BoxCollider collider = base.gameObject.AddComponent<BoxCollider>();
        collider.size = new Vector3(this.width, this.height, 1f);
        collider.center = new Vector3(this.width / 2f, -this.height / 2f, 0f);
        this.currentHyperTextTrans = this.hyperText.transform;
        this.currentPanelTrans = this.panel.transform;
    }
}
