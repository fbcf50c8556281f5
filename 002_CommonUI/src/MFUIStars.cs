/*
 * Draws a horizontal row of star images for a rating. The constructor clamps the current count
 * into 0..max, loads the default lit and gray images, and computes the row size from the lit
 * image. ShowLight lays out only the lit stars. ShowAll lays out all max stars, lit ones first and
 * gray ones after, and returns the width it used. Both place stars in the shared container and can
 * attach this node to a parent. SetStarImages may be called again to swap images; it recomputes
 * the size and affects later Show calls only.
 */
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Editor.UI;
using CommonUI.Action;

public class MFUIStars :DisplayNode
{
    /// <summary>
    /// Width is the maximum count times the scaled lit width plus padding. Height is the lit image
    /// height.
    /// </summary>
    private Size2D mSize;

    public MFUIStars(int currStarCount = 0, int maxStarCount = 5, float scale = 1f, int padding = 0) :base(string.Empty)
    {
        container = new UECanvas();
        this.AddChild(container);

        // The clamp keeps the current count within 0..max. For example, (7, max 5) becomes 5 and
        // -1 becomes 0.
        if (currStarCount >= maxStarCount)
        {
            currStarCount = maxStarCount;
        }

        if (currStarCount < 0)
        {
            currStarCount = 0;
        }

        // These assignments override the field initialisers, so padding defaults to 0 from the
        // constructor rather than the field's 1.
        mCurrStarCount = currStarCount;
        mMaxStarCount = maxStarCount;
        mScale = scale;
        mPadding = padding;

        SetStarImages();
    }

    public void SetStarImages(Image imgLight = null, Image imgGray = null)
    {
        // A null argument falls back to the default lit or gray star from "/common/".
        mImgStarLight = imgLight == null? LoaderUtils.LoadImage("/common/", "ui_guanka_xing001"):imgLight;
        mImgStarGray = imgGray == null ? LoaderUtils.LoadImage("/common/", "ui_guanka_xing002"):imgGray;

        mSize = CalTotalSize();
    }

    public void ShowLight(DisplayNode parent = null)
    {
        imgStars = new UEImageBox[mCurrStarCount];
        for (int i = 0; i < mCurrStarCount; ++i)
        {
            UEImageBox img = new UEImageBox();
            img.SetImage(mImgStarLight);
            img.ScaleX = mScale;
            img.ScaleY = mScale;

            float width = mImgStarLight.Width * mScale;
            float height = mImgStarLight.Height * mScale;

            img.setSize(width, height);
            // Stars sit at i times (width + padding). With width 30 and padding 2, the x positions
            // are 0, 32, 64 and so on.
            img.X = i * (width + mPadding);
            img.Y = 0;
            container.AddChild(img);
            imgStars[i] = img;
        }

        // One trailing padding is dropped from the container width. For 5 stars 30 wide with
        // padding 2, that is 160 - 2 = 158.
        container.setSize(mSize.width - mPadding, mSize.height);
        this.AddChild(container);

        if (parent != null)
        {
            parent.AddChild(this);
        }
    }

    public float ShowAll(DisplayNode parent = null)
    {
        imgStars = new UEImageBox[mMaxStarCount];
        float w = 0;
        for (int i = 0; i < mMaxStarCount; ++i)
        {
            UEImageBox img = new UEImageBox();
            Image tmpImg = null;
            if (i < mCurrStarCount)
            {
                tmpImg = mImgStarLight;
            }
            else
            {
                tmpImg = mImgStarGray;
            }
            img.SetImage(tmpImg);

            img.ScaleX = mScale;
            img.ScaleY = mScale;

            float width = tmpImg.Width * mScale;
            float height = tmpImg.Height * mScale;

            img.setSize(width, height);
            img.X = i * (width + mPadding);
            img.Y = 0;
            container.AddChild(img);
            imgStars[i] = img;
            // After the loop, w equals max times (width + padding), trailing padding included; for
            // example 5 × 32 = 160. It stays 0 when max is 0.
            w = img.X + width + mPadding;
        }

        container.setSize(mSize.width - mPadding, mSize.height);
        this.AddChild(container);

        if (parent != null)
        {
            parent.AddChild(this);
        }
        return w;
    }

    // 计算总体大小
    private Size2D CalTotalSize()
    {
        float totalWidth = 0;
        float height = mImgStarLight.Height;
        for (int i = 0; i < mMaxStarCount; ++i)
        {
            float width = mImgStarLight.Width * mScale;
            totalWidth += width + mPadding;
        }

        return new Size2D(totalWidth, height);
    }

    /// <summary>
    /// This is the precomputed row width, which includes the trailing padding.
    /// </summary>
    public float Width
    {
        get { return mSize.width; }
    }

    public float Height
    {
        get { return mSize.height; }
    }

    /// <summary>
    /// Each ShowLight or ShowAll call replaces this array with the image boxes it just created.
    /// </summary>
    public UEImageBox[] imgStars;      //  用来保存星级图片
    private float mScale = 1f;
    private int mPadding = 1;
    private int mMaxStarCount = 5;
    private int mCurrStarCount;
    private CommonUI.Display.Image mImgStarLight;
    private CommonUI.Display.Image mImgStarGray;
    private UECanvas container;
}
