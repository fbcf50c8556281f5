/*
 * Builds a tooltip node that lays out HTML skill text at a fixed line width on a canvas with a
 * background image, sizing the canvas either to an explicit size or to the text.
 */
using System;
using UnityEngine;
using CommonUI;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.Display;
using CommonUI.Text;
using CommonUI.Layout;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.UI;
using com.GardeVan.Protocol;

public class SkillTip : DisplayNode
{
    private String mSkillDesc;

    private float expectedWidth;
    private float expectedHeight;

    private float offsetX;
    private float offsetY;

    private int mLineWidth = 360;

    /// <summary>
    /// The arguments are stored before Init runs because Init reads all of them.
    /// </summary>
    public SkillTip(string htmlTip, int lineWidth = 360, float width = 0, float height = 0, float x = 9, float y = 5)
        : base(string.Empty)
    {
        this.mSkillDesc = htmlTip;

        this.expectedWidth = width;
        this.expectedHeight = height;

        this.offsetX = x;
        this.offsetY = y;
        this.mLineWidth = lineWidth;

        Init();
    }

    public void Init()
    {
        UECanvas canvas = new UECanvas();

        UETextBoxHtml tbox = new UETextBoxHtml();
        tbox.RichTextLayer.SetString(UIUtils.FormatHtmlText(this.mSkillDesc));
        tbox.RichTextLayer.SetWidth(this.mLineWidth);
        canvas.AddChild(tbox);

        // Either dimension above zero selects the explicit size, so passing only a width gives a
        // canvas of that width and zero height.
        if (this.expectedWidth > 0 || this.expectedHeight > 0)
        {
            canvas.setSize(this.expectedWidth, this.expectedHeight);
        }
        else {
            // Otherwise the canvas wraps the laid-out text with 10 units of slack; text measuring
            // 300 by 80 gives a 310 by 90 canvas.
            canvas.setSize(tbox.RichTextLayer.ContentWidth + 10, tbox.RichTextLayer.ContentHeight + 10);
        }

        // The offset is applied after sizing, so the default 9, 5 offset is not added into the
        // automatic size.
        tbox.X = this.offsetX;
        tbox.Y = this.offsetY;

        Image image = LoaderUtils.LoadImage("/common/", "ui_guanka_tongyongbantouming85");
        canvas.Layout.SetImage(image, UILayoutStyle.Style.STYLE_BACKGROUND_ICON, 16);

        AddChild(canvas);

        // The node reports the final canvas size as its own bounds.
        Bounds = new Rectangle2D(canvas.Width, canvas.Height);
    }
}
