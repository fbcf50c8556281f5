// Stand-in for the CommonUI framework: the factory that builds a node tree from a layout XML
// file, image layouts, atlases and resource loaders, file access and anchor parsing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using CommonUI.Cell;
using CommonUI.Data;
using CommonUI.Display;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Loader;
using CommonUI.Node;
using CommonUI.UI;

namespace CommonUI
{
    // Builds components from layout files found under a root folder. A layout is nested elements
    // named after the component kind (UECanvas, UELabel, UETextButton, ...; a Java-style
    // "com.g2d.studio.ui.edit.gui." prefix is allowed) with the attributes name, x, y, width,
    // height, text, visible and resLink.
    public class UIFactory : IDisposable
    {
        public const string KindPrefix = "com.g2d.studio.ui.edit.gui.";

        protected string mUIRoot;
        protected UICompment mRoot;
        protected Dictionary<string, UISpriteResource> mSprites = new Dictionary<string, UISpriteResource>();
        protected Dictionary<string, object> mMapCell = new Dictionary<string, object>();
        protected Dictionary<string, object> mMapReso = new Dictionary<string, object>();
        protected Dictionary<string, object> mAtlasMap = new Dictionary<string, object>();

        public UIFactory(string root)
        {
            mUIRoot = root;
        }

        public virtual string GetRoot()
        {
            return mUIRoot;
        }

        public virtual UICompment CreateFromFile(string file)
        {
            UICompment root = LoadXmlFile(file);
            if (mRoot == null)
            {
                mRoot = root;
            }
            return root;
        }

        // Reads the XML layout file (a path under the root) and builds its tree through
        // CreateFromXml. Null if the file is not there.
        protected UICompment LoadXmlFile(string file)
        {
            if (file == null)
            {
                return null;
            }
            string text = FileS.ReadFileString(File.Exists(file) ? file : mUIRoot + file);
            if (text == null)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            return CreateFromXml(doc.DocumentElement);
        }

        public virtual UICompment CreateFromXml(XmlNode node)
        {
            return CreateComponent(node);
        }

        // One component for the element, then its child elements in order.
        public virtual UICompment CreateComponent(XmlNode node)
        {
            if (node.NodeType != XmlNodeType.Element)
            {
                return null;
            }
            UICompment ui = NewComponent(node.Name.StartsWith(KindPrefix) ? node.Name.Substring(KindPrefix.Length) : node.Name);
            if (ui == null)
            {
                return null;
            }
            ui.ReadFields(node);
            foreach (XmlNode child in node.ChildNodes)
            {
                UICompment c = CreateComponent(child);
                if (c != null)
                {
                    ui.AddNode(c);
                }
            }
            return ui;
        }

        // The component of a kind, or null for an unknown kind.
        public virtual UICompment NewComponent(string kind)
        {
            switch (kind)
            {
                case "UERoot": return new UERoot();
                case "UECanvas": return new UECanvas();
                case "UECanvasClip": return new UECanvasClip();
                case "UELabel": return new UELabel();
                case "UEButton": return new UEButton();
                case "UEToggleButton": return new UEToggleButton();
                case "UETextButton": return new UETextButton();
                case "UETextBox": return new UETextBox();
                case "UETextBoxHtml": return new UETextBoxHtml();
                case "UETextInput": return new UETextInput();
                case "UEFileNode": return new UEFileNode();
                case "UEScrollPan": return new UEScrollPan();
                default: return null;
            }
        }

        public virtual void Dispose()
        {
            mSprites.Clear();
            mMapCell.Clear();
            mMapReso.Clear();
            mAtlasMap.Clear();
            mRoot = null;
        }
    }
}

namespace CommonUI.Layout
{
    public static class UILayoutStyle
    {
        public enum Style
        {
            Fill,
            Center,
            VCenter,
            HCenter,
            Border,
            Scale9Grid,
            STYLE_FILL = Fill,
            STYLE_CENTER = Center,
            STYLE_BACKGROUND_ICON,
            STYLE_IMAGE_STRETCH_SVR_REPEAT,
        }
    }

    // How an image fills a component: the image, the style and the clip size of its borders.
    public class UILayout
    {
        public UILayoutStyle.Style Style = UILayoutStyle.Style.Fill;
        // Fill colour, RGBA.
        public uint Color;
        public Image Image;
        public int ClipSize;
        public Rectangle2D ImageRegion;
        public string AtlasFile = string.Empty;
        public CommonUI.Cell.Game.CSpriteMeta Sprite;
        public int SpriteIndex;

        public UILayout()
        {
        }

        public UILayout(UILayoutStyle.Style style)
        {
            Style = style;
        }

        public UILayout Clone()
        {
            return (UILayout)MemberwiseClone();
        }

        public void SetImage(Image image, UILayoutStyle.Style style, int clipSize = 0, Rectangle2D region = null)
        {
            Image = image;
            Style = style;
            ClipSize = clipSize;
            ImageRegion = region ?? (image != null ? new Rectangle2D(image.Width, image.Height) : null);
        }

        public void InitFromSprite(UILayoutStyle.Style style, CommonUI.Cell.Game.CSpriteMeta sprite, int index)
        {
            Style = style;
            Sprite = sprite;
            SpriteIndex = index;
            ImageRegion = new Rectangle2D(sprite != null ? sprite.Width : 0, sprite != null ? sprite.Height : 0);
        }
    }

    public class UILayoutManager
    {
        private static readonly UILayoutManager sInstance = new UILayoutManager();

        public static UILayoutManager Instance { get { return sInstance; } }

        // How many times rich text draws its border.
        public int RichTextBorderTimes = 1;
    }
}

namespace CommonUI.Loader
{
    // Something loaded from the resource folder.
    public class AbstractLoader
    {
        public string Path;

        // The sprite sheet of an atlas file.
        public virtual CommonUI.Cell.Game.CPJResource GetAtlasResource(string path)
        {
            return new CommonUI.Cell.Game.CPJResource(path);
        }
    }

    public static class FileS
    {
        // The file's text, or null if it is not there.
        public static string ReadFileString(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
    }

    // Keeps the loaded resources and atlases by path.
    public static class ResManger
    {
        private static readonly Dictionary<string, AbstractLoader> sRes = new Dictionary<string, AbstractLoader>();

        private static T Get<T>(string path) where T : AbstractLoader, new()
        {
            AbstractLoader loader;
            if (path == null)
            {
                return null;
            }
            if (!sRes.TryGetValue(path, out loader) || !(loader is T))
            {
                loader = new T();
                loader.Path = path;
                sRes[path] = loader;
            }
            return (T)loader;
        }

        public static AbstractLoader AddRes(string path)
        {
            return Get<AbstractLoader>(path);
        }

        public static CPEAtlas AddAtlas(string path)
        {
            return Get<CPEAtlas>(path);
        }

        public static CPJAtlas AddCpjAtlas(string path)
        {
            return Get<CPJAtlas>(path);
        }

        public static CPEAtlas FindAtlas(string path, bool load)
        {
            AbstractLoader loader;
            if (path != null && sRes.TryGetValue(path, out loader) && loader is CPEAtlas)
            {
                return (CPEAtlas)loader;
            }
            return load ? AddAtlas(path) : null;
        }

        public static CPJAtlas FindCpjAtlas(string path)
        {
            AbstractLoader loader;
            if (path != null && sRes.TryGetValue(path, out loader))
            {
                return loader as CPJAtlas;
            }
            return null;
        }
    }
}

namespace CommonUI.Cell
{
    public class CPJAtlas : AbstractLoader
    {
    }

    public class CPEAtlas : AbstractLoader
    {
    }
}

namespace CommonUI.Cell.Game
{
    // One sprite of a sprite sheet.
    public class CSpriteMeta
    {
        public string Name;
        public float Width;
        public float Height;
    }

    // A sprite sheet: its sprites by name.
    public class CPJResource
    {
        public string Path;
        private readonly Dictionary<string, CSpriteMeta> mSprites = new Dictionary<string, CSpriteMeta>();

        public CPJResource(string path)
        {
            Path = path;
        }

        public CSpriteMeta GetSpriteMeta(string name)
        {
            CSpriteMeta meta;
            if (!mSprites.TryGetValue(name, out meta))
            {
                meta = new CSpriteMeta();
                meta.Name = name;
                mSprites[name] = meta;
            }
            return meta;
        }
    }
}

namespace CommonUI.Data
{
    // The sprite data of a layout's atlas file.
    public class UISpriteResource
    {
        public string File;
        public bool Loaded;

        public void LoadFromFile(string file)
        {
            File = file;
            Loaded = System.IO.File.Exists(file);
        }
    }
}

namespace CommonUI
{
    public class Tool
    {
        public class AnchorTool
        {
            // Parses an anchor name such as "L_T" or "C_C"; unknown names give L_T.
            public static Anchor FromString(string text)
            {
                Anchor anchor;
                return Enum.TryParse(text, true, out anchor) ? anchor : Anchor.L_T;
            }
        }
    }
}

namespace CommonUI
{
    // Number parsing for layout attributes.
    public static class XmlUtil
    {
        // The attribute's int value, or 0 when it is empty or not a number.
        public static int Int32TryParse(string text)
        {
            int v;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        public static uint UInt32TryParse(string text)
        {
            uint v;
            return uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
        }
    }
}

namespace CommonUI.Common
{
    // Small helpers for the components.
    public static class g
    {
        // Disposes a node held in a field and clears the field.
        public static void dispose<T>(ref T node) where T : DisplayNode
        {
            if (node != null)
            {
                node.Dispose();
                node = null;
            }
        }
    }
}
