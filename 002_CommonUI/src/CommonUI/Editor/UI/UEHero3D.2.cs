using UnityEngine;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor;
using CommonUI.Display;
using CommonUI.Common;
using CommonUI;

namespace CommonUI.Editor.UI
{
    public class UEHero3D : UEImageBoxEx
    {
        public override void setSize(float width, float height)
        {
            // Sizing is ignored and never reaches the base class.
            return;
        }

        public override void Visit(Graphics g)
        {
            // Nothing is drawn in the editor, not even by the base class.
            return;
        }

        public bool Show(string resDir, float height)
        {
            // Always returns false: nothing is shown in the editor.
            return false;
        }

        public bool Show(string resDir, float width, float height)
        {
            return false;
        }

        public void AppendEvents()
        {
            return;
        }
        /// <summary>
        /// Only drops the three references; base.Dispose is not called.
        /// </summary>
        public override void Dispose()
        {
            this._camera = null;
            this._heroObject = null;
            this._actorObject = null;
        }

        /// <summary>
        /// Hides the base method with new, so the base version still runs when called through a
        /// base-typed reference.
        /// </summary>
        public new void changeLayer(GameObject go, int iLayer)
        {
            return;
        }

        /// <summary>
        /// Hides the base member; the value is stored only in this class's field.
        /// </summary>
        public new Camera camera
        {
            get
            {
                return this._camera;
            }
            set
            {
                this._camera = value;
            }
        }

        public new GameObject heroObject
        {
            get
            {
                return this._heroObject;
            }
            set
            {
                this._heroObject = value;
            }
        }

        public new GameObject actorObject
        {
            get
            {
                return this._actorObject;
            }
            set
            {
                this._actorObject = value;
            }
        }
    }
}
