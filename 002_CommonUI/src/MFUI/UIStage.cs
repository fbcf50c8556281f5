using CommonUI.Events;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

namespace MFUI
{
    /// <summary>
    /// The stage of the MFUI forms: a design-size screen fitted into the device screen, with its
    /// three layers (HUD forms, other forms, alerts above both), and the node that takes the touch
    /// under way.
    /// </summary>
    public class UIStage
    {
        public const int SCREEN_WIDTH = 1136;
        public const int SCREEN_HEIGHT = 640;

        private static UIStage sInstance;

        public static UIStage Instance
        {
            get
            {
                if (sInstance == null || sInstance.Root.IsDispose)
                {
                    sInstance = new UIStage();
                }
                return sInstance;
            }
        }

        public readonly UICanvas Root = new UICanvas();
        public readonly UICanvas HUDLayer = new UICanvas();
        public readonly UICanvas UILayer = new UICanvas();
        public readonly UICanvas AlertLayer = new UICanvas();

        private DisplayNode mTouchTarget;

        private UIStage()
        {
            Root.Name = "MFUIStage";
            Root.setSize(SCREEN_WIDTH, SCREEN_HEIGHT);
            Root.AddChild(HUDLayer);
            Root.AddChild(UILayer);
            Root.AddChild(AlertLayer);
        }

        /// <summary>
        /// Device pixels per stage unit: the design screen fits the device screen whole.
        /// </summary>
        public float StageScale
        {
            get { return Mathf.Min((float)Screen.width / SCREEN_WIDTH, (float)Screen.height / SCREEN_HEIGHT); }
        }

        /// <summary>
        /// Stage units the device screen shows beyond the design screen on each side.
        /// </summary>
        public float StageOffsetX
        {
            get { return (Screen.width / StageScale - SCREEN_WIDTH) / 2; }
        }

        public float StageOffsetY
        {
            get { return (Screen.height / StageScale - SCREEN_HEIGHT) / 2; }
        }

        public void HUDLayerAddChild(DisplayNode node)
        {
            HUDLayer.AddChild(node);
        }

        public void UILayerAddChild(DisplayNode node)
        {
            UILayer.AddChild(node);
        }

        public void UIAlertLayerAddChild(DisplayNode node)
        {
            AlertLayer.AddChild(node);
        }

        /// <summary>
        /// Hands the touch under way to the node: its later moves and its end go there.
        /// </summary>
        public void SetTouchBeginTarget(DisplayNode node)
        {
            mTouchTarget = node;
        }

        /// <summary>
        /// Player input: the finger moves to a stage point.
        /// </summary>
        public void TouchMove(float x, float y)
        {
            if (mTouchTarget != null)
            {
                mTouchTarget.TouchMove(new MFTouch(x, y));
            }
        }

        /// <summary>
        /// Player input: the finger lifts at a stage point; the touch is over.
        /// </summary>
        public void TouchEnd(float x, float y)
        {
            DisplayNode target = mTouchTarget;
            mTouchTarget = null;
            if (target != null)
            {
                target.TouchEnd(new MFTouch(x, y));
            }
        }
    }
}
