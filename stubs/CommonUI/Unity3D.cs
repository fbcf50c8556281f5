// Stand-in for the CommonUI framework's Unity side (CommonUI_Unity3D): images backed by Unity
// textures and text rendered into an image.
using CommonUI.Display;
using UnityEngine;

namespace CommonUI_Unity3D.Impl
{
    public class UnityImage : CommonUI.Display.Image
    {
        public Texture Texture;
        public Texture TextureMask;
        // The part of the texture the image covers, 0..1.
        public float MaxU = 1;
        public float MaxV = 1;

        public UnityImage(string name, Texture texture, float width, float height) : base(name, width, height)
        {
            Texture = texture;
        }

        // The texture at Resources path/name, or a blank one if absent.
        public static UnityImage Load(string path, string name)
        {
            Texture2D tex = Resources.Load<Texture2D>((path ?? string.Empty).Trim('/') + "/" + name);
            if (tex == null)
            {
                tex = new Texture2D(1, 1);
            }
            return new UnityImage(name, tex, tex.width, tex.height);
        }
    }

    // Text drawn with a font style and size into an image.
    public class UnityTextLayer
    {
        public string Text;
        public FontStyle Style;
        public float Size;
        public uint FontColor = 0xFFFFFFFF;
        public uint BorderColor;

        public UnityTextLayer(string text, FontStyle style, float size)
        {
            Text = text ?? string.Empty;
            Style = style;
            Size = size;
        }

        // An image sized to the text: one size-square cell a character.
        public CommonUI.Display.Image GetBuffer()
        {
            int w = System.Math.Max(1, (int)(Text.Length * Size));
            int h = System.Math.Max(1, (int)Size);
            return new UnityImage(Text, new Texture2D(w, h), w, h);
        }
    }
}
