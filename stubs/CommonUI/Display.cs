// Stand-in for the CommonUI framework: the drawing surface, images, fonts, anchors and rich text.
using System;
using System.Collections.Generic;

namespace CommonUI.Display
{
    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        StrokeBlack,
        ItalicStrokeBlack,
    }

    public enum Anchor
    {
        L_T, C_T, R_T,
        L_C, C_C, R_C,
        L_B, C_B, R_B,
    }

    // The drawing surface handed down the node tree; it only keeps the transform stack.
    public class Graphics
    {
        private readonly Stack<float[]> mStack = new Stack<float[]>();
        private float[] mTransform = new float[] { 0, 0, 0, 1, 1 };

        public void pushTransform()
        {
            mStack.Push((float[])mTransform.Clone());
        }

        public void popTransform()
        {
            if (mStack.Count > 0)
            {
                mTransform = mStack.Pop();
            }
        }

        public void translate(float x, float y)
        {
            mTransform[0] += x * mTransform[3];
            mTransform[1] += y * mTransform[4];
        }

        public void rotate(float degree)
        {
            mTransform[2] += degree;
        }

        public void scale(float sx, float sy)
        {
            mTransform[3] *= sx;
            mTransform[4] *= sy;
        }
    }

    // An image of a given size; the images made here are Unity textures (CommonUI_Unity3D).
    public class Image
    {
        public virtual float Width { get; protected set; }
        public virtual float Height { get; protected set; }
        public string Name { get; protected set; }

        public Image(string name, float width, float height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        public static Image Create(string path, string name)
        {
            return CommonUI_Unity3D.Impl.UnityImage.Load(path, name);
        }

        // An image named in a whole-image file rather than an atlas.
        public static Image CreateDirect(string path, string name, string fullImg)
        {
            return CommonUI_Unity3D.Impl.UnityImage.Load(path, name);
        }
    }
}

namespace CommonUI.Display.Text
{
    public enum RichTextAnchor
    {
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        CENTER_LEFT,
        CENTER,
        CENTER_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,
    }

    // Style of a run of text.
    public class TextAttribute
    {
        public uint FontColor = 0xFFFFFFFF;
        public int FontSize = 20;
    }

    // Text made of runs, each with its own attribute.
    public class AttributedString
    {
        private readonly System.Text.StringBuilder mText = new System.Text.StringBuilder();
        private readonly List<TextAttribute> mAttributes = new List<TextAttribute>();

        public AttributedString()
        {
        }

        public AttributedString(string text)
        {
            Append(text, new TextAttribute());
        }

        public void Append(string text, TextAttribute attribute)
        {
            mText.Append(text);
            mAttributes.Add(attribute);
        }

        public override string ToString()
        {
            return mText.ToString();
        }
    }

    // Lays out rich text: wraps it at the width and measures the result.
    public class RichTextLayer
    {
        private AttributedString mString = new AttributedString();
        private float mWidth;
        private bool mMultiline = true;

        public int FontSize = 20;
        public RichTextAnchor Anchor = RichTextAnchor.TOP_LEFT;
        public uint BorderColor;
        public int BorderTimes;

        public float Width { get { return mWidth; } }

        public RichTextLayer Clone()
        {
            return (RichTextLayer)MemberwiseClone();
        }

        public string Text { get { return mString.ToString(); } }

        public void SetString(AttributedString text)
        {
            mString = text ?? new AttributedString();
        }

        public void SetString(string text)
        {
            mString = new AttributedString(text ?? string.Empty);
        }

        public void SetWidth(float width)
        {
            mWidth = width;
        }

        public void SetAnchor(RichTextAnchor anchor)
        {
            Anchor = anchor;
        }

        public void SetEnableMultiline(bool enable)
        {
            mMultiline = enable;
        }

        public void SetBorder(int times, uint color)
        {
            BorderTimes = times;
            BorderColor = color;
        }

        // Characters are measured at the font size, full width for all characters.
        public int LineCount
        {
            get
            {
                string[] paragraphs = Text.Split('\n');
                if (!mMultiline || mWidth <= 0)
                {
                    return paragraphs.Length;
                }
                int perLine = System.Math.Max(1, (int)(mWidth / FontSize));
                int lines = 0;
                foreach (string p in paragraphs)
                {
                    lines += System.Math.Max(1, (p.Length + perLine - 1) / perLine);
                }
                return lines;
            }
        }

        public float ContentWidth
        {
            get
            {
                float longest = 0;
                foreach (string p in Text.Split('\n'))
                {
                    longest = System.Math.Max(longest, p.Length * FontSize);
                }
                return (mMultiline && mWidth > 0) ? System.Math.Min(longest, mWidth) : longest;
            }
        }

        public float ContentHeight
        {
            get { return Text.Length == 0 ? 0 : LineCount * (FontSize + 4); }
        }
    }
}
