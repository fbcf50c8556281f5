/*
 * Extends the gauge so that reading from XML also makes its _parts and _texts members read the
 * same node, editor and loader, and disposal passes both members to g.dispose after the base
 * cleanup.
 */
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
    public class UEGauge : UIGauge
    {

        // The framework's onRead takes the factory base: UIEditor (a UIFactory) lives in this part.
        public override void onRead(UIFactory editor, XmlNode xmlNode, UIEditorLoader loader)
        {
            base.onRead(editor, xmlNode, loader);

            // Each member is read only when it is not null.
            if (this._parts != null)
                this._parts.onRead(editor, xmlNode, loader);
            if (this._texts != null)
                this._texts.onRead(editor, xmlNode, loader);
        }

        public override void Dispose()
        {
            base.Dispose();
            g.dispose(ref this._parts);
            g.dispose(ref this._texts);
        }
    }
}
