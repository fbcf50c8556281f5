/*
 * Turns UI descriptions into component trees and registers their image and atlas resources. JSON
 * files go through CreateFromFile, and XML elements go through CreateComponent. CreateComponent
 * maps each element name to a component type, sizes it from width and height attributes, reads its
 * other fields and recurses into child elements. The loaded root is kept in mRoot, and AddImage
 * and AddAtlas build resource paths from that root's resource link, so a root must be loaded
 * before them. The latest editor constructed is exposed through the static Instance, and CleanMap
 * empties the shared caches.
 */
using System;

using System.Xml;
using CommonUI.UI;
using CommonUI.Math;
using CommonUI.Loader;
using CommonUI.Data;
using CommonUI.Cell;
using CommonUI.Layout;
// The component kinds this factory builds. (Was missing, so none of them resolved.)
using CommonUI.Editor.UI;

namespace CommonUI.Editor
{
    public class UIEditor : UIFactory
    {
        /// <summary>
        /// Fully qualified class names that CreateComponent compares, exactly and case-sensitively,
        /// against each XML element's name.
        /// </summary>
        public const string UERoot_ClassName = "com.g2d.studio.ui.edit.gui.UERoot";
        public const string UEButton_ClassName = "com.g2d.studio.ui.edit.gui.UEButton";
        public const string UEToggleButton_ClassName = "com.g2d.studio.ui.edit.gui.UEToggleButton";
        public const string UEImageBox_ClassName = "com.g2d.studio.ui.edit.gui.UEImageBox";
        public const string UELabel_ClassName = "com.g2d.studio.ui.edit.gui.UELabel";
        public const string UECanvas_ClassName = "com.g2d.studio.ui.edit.gui.UECanvas";
        public const string UETextInput_ClassName = "com.g2d.studio.ui.edit.gui.UETextInput";
        public const string UETextBox_ClassName = "com.g2d.studio.ui.edit.gui.UETextBox";
        public const string UETextBoxHtml_ClassName = "com.g2d.studio.ui.edit.gui.UETextBoxHtml";
        public const string UEFileNode_ClassName = "com.g2d.studio.ui.edit.gui.UEFileNode";
        public const string UEScrollPan_ClassName = "com.g2d.studio.ui.edit.gui.UEScrollPan";
        public const string UEGauge_ClassName = "com.g2d.studio.ui.edit.gui.UEGauge";

        /// <summary>
        /// Set by the constructor and cleared by Dispose; constructing a second editor replaces the
        /// first as Instance.
        /// </summary>
        private static UIEditor sInstance;
        public static UIEditor Instance
        {
            get
            {
                return sInstance;
            }
        }

        public UIEditor(string pUIRoot)
            :base(pUIRoot)
        {
            sInstance = this;
        }

        public override string GetRoot()
        {
            return mUIRoot;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Clears Instance whichever editor it currently points to.
            sInstance = null;
        }

        //加载创建
        public override UICompment CreateFromFile(string pFile)
        {
            // A null path and a file that reads back as null both yield null rather than throwing.
            if (pFile == null)
            {
                return null;
            }

            //! 打开UI文本
            string cPartSource = FileS.ReadFileString(pFile);
            if (cPartSource == null)
            {
                return null;
            }

            // Parses the whole file text as JSON into a component tree.
            UICompment cRoot = CommonLang.Parsers.JSONDeal.GetObject<UICompment>(cPartSource);
            // Only the first root loaded this way is kept; later files are returned without
            // replacing mRoot, whereas a UERoot element in CreateComponent always overwrites it.
            if (mRoot == null)
            {
                mRoot = cRoot;
            }

            return cRoot;
        }

        public override UICompment CreateFromXml(XmlNode pUINode)
        {
            UICompment cComp = CreateComponent(pUINode);
            return cComp;
        }

        //! 创建物件
        public override UICompment CreateComponent(XmlNode pUINode)
        {
            // The element name alone selects the type; nodes matching no constant, such as text or
            // comment nodes, fall through with cUI still null.
            string cUIClassName = pUINode.Name;

            UICompment cUI = null;
            if (cUIClassName == UERoot_ClassName)
            {
                cUI = new UERoot();
                // A root element replaces mRoot at once, before any of its children are built.
                mRoot = (UERoot)cUI;

                UERoot cCanvas = (UERoot)cUI;
                XmlElement cPanel = (XmlElement)pUINode;
                // GetAttribute returns an empty string when the attribute is absent, and that is
                // what the parse helper then receives.
                string cWidth = cPanel.GetAttribute("width");
                // The root's size is parsed as a signed int, while every other kind below uses the
                // unsigned parser.
                int cWidthValue = XmlUtil.Int32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                int cHeightValue = XmlUtil.Int32TryParse(cHeight);
                cCanvas.Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UEButton_ClassName)
            {
                cUI = new UEButton();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UEButton)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UEToggleButton_ClassName)
            {
                cUI = new UEToggleButton();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UEToggleButton)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UEImageBox_ClassName)
            {
                cUI = new UEImageBox();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UEImageBox)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UELabel_ClassName)
            {
                cUI = new UELabel();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UELabel)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UECanvas_ClassName)
            {
                cUI = new UECanvas();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UECanvas)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UETextInput_ClassName)
            {
                cUI = new UETextInput();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UETextInput)cUI).Initialize(cWidthValue, cHeightValue);

                ((UETextInput)cUI).SetIsInput(true);
                ((UETextInput)cUI).SetIsSlectable(true);
            }
            else if (cUIClassName == UETextBox_ClassName)
            {
                cUI = new UETextBox();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UETextBox)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UETextBoxHtml_ClassName)
            {
                cUI = new UETextBoxHtml();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UETextBoxHtml)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UEFileNode_ClassName)
            {
                cUI = new UEFileNode();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UEFileNode)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UEScrollPan_ClassName)
            {
                cUI = new UEScrollPan();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UEScrollPan)cUI).Initialize(cWidthValue, cHeightValue);
            }
            else if (cUIClassName == UEGauge_ClassName)
            {
                cUI = new UEGauge();
                XmlElement cPanel = (XmlElement)pUINode;
                string cWidth = cPanel.GetAttribute("width");
                uint cWidthValue = XmlUtil.UInt32TryParse(cWidth);
                string cHeight = cPanel.GetAttribute("height");
                uint cHeightValue = XmlUtil.UInt32TryParse(cHeight);
                ((UEGauge)cUI).Initialize(cWidthValue, cHeightValue);
            }

            // An unknown element returns null before ReadFields, so none of its children are built
            // either.
            if (cUI == null)
            {
                return null;
            }

            // Fields are read after the sizing Initialize call and before any children are
            // attached.
            cUI.ReadFields(pUINode);

            if (pUINode.ChildNodes.Count > 0) // 有子节点
            {
                // Walks siblings from FirstChild; null results are skipped, so unknown or text
                // children add nothing to the tree.
                XmlNode lastNode = pUINode.FirstChild;
                XmlNode lcurrNode = pUINode.FirstChild;
                while (lcurrNode != null)
                {
                    UICompment childNode = CreateComponent(lcurrNode);
                    if (childNode != null)
                    {
                        cUI.AddNode(childNode);
                        Array.Copy(childNode.Position, 0, cUI.Position, 0, 3);
                        Array.Copy(childNode.Rotate, 0, cUI.Rotate, 0, 3);
                    }
                    lcurrNode = lcurrNode.NextSibling;
                    if (lcurrNode == null)
                    {
                        break;
                    }
                    // Stops if NextSibling hands back the node just visited, so the walk cannot
                    // spin on one node.
                    if (lastNode == lcurrNode)
                    {
                        break;
                    }
                    lastNode = lcurrNode;
                }
            }
            return cUI;
        }

        //! 创建布局
        public UILayout CreateLayoutByImg(string pImgFile)
        {
            return null;
        }

        /// <summary>
        /// Ensures the sprite sheet for the layout's atlas file is in mSprites, loading it from
        /// mUIRoot plus a slash plus that name the first time and reusing the cached entry on later
        /// calls.
        /// </summary>
        public UILayout CreateLayout(XmlNode pNode)
        {
            UILayout cLayout = new UILayout();

            UISpriteResource cSprite = null;
            if (!mSprites.TryGetValue(cLayout.AtlasFile, out cSprite))
            {
                cSprite = new UISpriteResource();
                cSprite.LoadFromFile(mUIRoot + "/" + cLayout.AtlasFile);
                mSprites.Add(cLayout.AtlasFile, cSprite);
            }

            return cLayout;
        }

        public CPJAtlas CreateAtlas(string pCpeFile, string pCpjFile)
        {
            // Both names are required; a null in either returns null before any lookup.
            if (pCpeFile == null)
            {
                return null;
            }

            if (pCpjFile == null)
            {
                return null;
            }

            // The CPE lookup passes true and runs before the CPJ lookup, whose result is what the
            // caller gets.
            CPEAtlas cCpeAtlas = ResManger.FindAtlas(pCpeFile, true);
            CPJAtlas cCpjAtlas = ResManger.FindCpjAtlas(pCpjFile);

            return cCpjAtlas;
        }

        public AbstractLoader AddImage(string pRootLink)
        {
            // Cuts from the last dot, so "icons/ok.png" becomes "icons/ok", which is then prefixed
            // with the root's resource link and a slash; mRoot must already be set by a loaded
            // root.
            int idx = pRootLink.LastIndexOf('.');
            if (idx != -1)
            {
                pRootLink = pRootLink.Substring(0, idx);
            }

            string path = mRoot.GetResLink() +'/' + pRootLink;
            if (path == null)
            {
                return null;
            }

            AbstractLoader cLoader = ResManger.AddRes(path);

            return cLoader;
        }

        public AbstractLoader AddAtlas(string pCpeFile)
        {
            if (pCpeFile == null)
            {
                return null;
            }
            //! 命名约定
            string cCpeFile = null;
            string cCptFile = null;
            string cCpjFile = null;

            //! 计算CPE文件路径
            if (pCpeFile != null)
            {
                // Same extension cut as AddImage: "ui/main.cpe" yields paths ending in
                // ui/main.cpe, ui/main.cpj and ui/main.cpt under the root's resource link.
                int idx = pCpeFile.LastIndexOf('.');
                if (idx != -1)
                {
                    pCpeFile = pCpeFile.Substring(0, idx);
                }

                cCpeFile = mRoot.GetResLink() + '/' + pCpeFile + ".cpe";
                cCpjFile = mRoot.GetResLink() + '/' + pCpeFile + ".cpj";
                cCptFile = mRoot.GetResLink() + '/' + pCpeFile + ".cpt";
            }
            // Both atlas kinds are registered on every call; the CPE loader wins when both are
            // non-null, then the CPJ one, otherwise null.
            CPEAtlas cCpeAtlas = ResManger.AddAtlas(cCpeFile);
            CPJAtlas cCpjAtlas = ResManger.AddCpjAtlas(cCpjFile);

            if (cCpeAtlas != null)
            {
                return cCpeAtlas;
            }

            if (cCpjAtlas != null)
            {
                return cCpjAtlas;
            }

            return null;
        }

        public void CleanMap()
        {
            // Empties the cell, resource, sprite and atlas caches together, so the next
            // CreateLayout loads its sprite sheet again; the forced full collection that follows
            // blocks until it finishes.
            mMapCell.Clear();
            mMapReso.Clear();
            mSprites.Clear();
            mAtlasMap.Clear();
            System.GC.Collect();
        }

        public void ReadFields(XmlNode pNode, UICompment pComponent)
        {
            // Applies an element's fields to an existing component without creating it or visiting
            // child elements.
            pComponent.ReadFields(pNode);
        }
    }
}
