using CommonUI.Node;
using UnityEngine;

namespace MFUI
{
    /// <summary>
    /// Entry to the MFUI layer: started once by the boot object, then puts nodes above every form.
    /// </summary>
    public static class MFUISystem
    {
        public static GameObject Host;

        public static void Start(GameObject host)
        {
            Host = host;
            // The stage and its layers stand from now on, before the first form opens.
            UIStage.Instance.Root.Visible = true;
        }

        public static void AddToAlertLayer(DisplayNode node)
        {
            UIStage.Instance.UIAlertLayerAddChild(node);
        }
    }
}
