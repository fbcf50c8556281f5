using UnityEngine;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor;
using System.Xml;
using CommonUI.Display;
using CommonUI.Common;
using CommonUI;


namespace CommonUI.Editor.UI
{
    /// <summary>
    /// Editor-side image box that adds nothing beyond the base read and dispose.
    /// </summary>
    public class UEImageBox : UIImageBox
    {
        // The framework's onRead takes the factory base: UIEditor (a UIFactory) lives in this part.
        public override void onRead(UIFactory editor, XmlNode xmlNode, UIEditorLoader loader)
        {
            base.onRead(editor, xmlNode, loader);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
