/*
 * Draws a non-negative integer as a row of digit images, one image box per digit, added straight
 * to the given parent. The returned rectangle covers the row drawn.
 */
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Gemo;

public class MFUIImageNum
{
    private string mImgPath;
    private string mImgPrefix;

    public MFUIImageNum()
    {
    }

    public float PaddingX { get; set; }
    public float PaddingY { get; set; }
    public float ScaleX { get; set; }
    public float ScaleY { get; set; }

    /// <param name="parent">显示在该节点容器里</param>
    /// <param name="num">显示的数字</param>
    /// <param name="imgPath">图片路径</param>
    /// <param name="imgPrefix">图片名称前缀</param>
    public Rectangle2D Show(DisplayNode parent, int num, string imgPath = "/common/", string imgPrefix = "ui_common_shuzi")
    {
        string numStr = num + string.Empty;

        mImgPath = imgPath;
        mImgPrefix = imgPrefix;
        int center = 0;
        Rectangle2D rect = new Rectangle2D();
        // A do-while, so 0 still draws one digit.
        do
        {
            string currNum = numStr.Substring(0, 1);
            numStr = numStr.Substring(1);
            CommonUI.Display.Image img = this.GetNumImage(int.Parse(currNum));
            float currHeight = img.Height;
            float currWidth = img.Width;

            UEImageBox box = new UEImageBox();
            box.setSize(currWidth, currHeight);
            box.Layout.SetImage(img, UILayoutStyle.Style.STYLE_CENTER);
            // X uses the current digit's width for every earlier slot, so it assumes all digits
            // are the same width; PaddingX is added once, to every digit after the first, not once
            // per gap.
            box.X = center * currWidth + (center > 0 ? PaddingX : 0);
            box.Y = PaddingY;
            parent.AddChild(box);
            // Width ends at the last digit's right edge. For example, three 20-wide digits with
            // PaddingX 2 give 62.
            rect.width = box.X + currWidth;
            // The height comes from the last digit drawn plus PaddingY.
            rect.height = currHeight + PaddingY;
            center++;
        }
        while (numStr.Length > 0);

        return rect;
    }

    /// <summary>
    /// The image name is the prefix followed by the digit, so digit 7 loads prefix + "7" from the
    /// current path.
    /// </summary>
    private CommonUI.Display.Image GetNumImage(int num)
    {
        CommonUI.Display.Image img = LoaderUtils.LoadImage(mImgPath, mImgPrefix + num);
        return img;
    }
}
