// Stand-in for the CommonUI framework: the UI editor's component kinds (UE*), the editor loader
// and the editor's slider parts.
using System;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;

namespace CommonUI.Editor
{
    // Loading context handed to components while a layout is read.
    public class UIEditorLoader
    {
    }
}

namespace CommonUI.Editor.UI
{
    // The top node of a layout file.
    public class UERoot : UICanvas
    {
        public void Initialize(int width, int height)
        {
            setSize(width, height);
        }
    }

    public class UECanvas : UICanvas
    {
    }

    // A canvas that scales and rotates about its anchor point.
    public class UECanvasEx : UECanvas
    {
        private Point2D mAnchorPoint = new Point2D(0, 0);

        public Point2D AnchorPoint
        {
            get { return mAnchorPoint; }
            set { mAnchorPoint = value ?? new Point2D(0, 0); }
        }

        public override void Visit(Graphics g)
        {
            g.pushTransform();
            g.translate(AnchorPoint.x, AnchorPoint.y);
            g.rotate(RotateAngle);
            g.translate(-AnchorPoint.x, -AnchorPoint.y);
            base.Visit(g);
            g.popTransform();
        }
    }

    // A canvas that clips its children to its bounds.
    public class UECanvasClip : UECanvas
    {
    }

    public class UELabel : CommonUI.UI.UILabel
    {
    }

    public class UETextBox : UITextBox
    {
    }

    public class UETextBoxHtml : UITextBoxHtml
    {
    }

    public class UETextInput : UITextInput
    {
    }

    public class UETextButton : UITextButton
    {
    }

    // The editor's button: a text button (the game casts it to UETextButton).
    public class UEButton : UETextButton
    {
    }

    // A button that stays down or up between presses.
    public class UEToggleButton : UEButton
    {
        public bool IsChecked;

        // Shown as selected (the same state a press toggles).
        public bool IsSelect
        {
            get { return IsChecked; }
            set { IsChecked = value; }
        }

        public override void TouchClick(CommonUI.Events.MFTouch e)
        {
            if (Enable)
            {
                IsChecked = !IsChecked;
            }
            base.TouchClick(e);
        }
    }

    // A node standing for another layout file.
    public class UEFileNode : UICanvas
    {
    }

    public class UEScrollPan : UIScrollPan
    {
    }
}

namespace CommonUI.Editor.Math
{
    // A draggable knob on a scroll bar track.
    public class UIXSlider : UICompment
    {
        public void Initialize()
        {
            setSize(12, 12);
        }
    }

    // Drives a scroll pane from a slider: keeps the knob in step with the pane and scrolls the
    // pane a line when the up or down button is pressed.
    public class UIPanXSlider
    {
        private UIScrollBase mPage;
        private UIXSlider mSeek;
        private UICompment mTrack;
        private UICompment mUp;
        private UICompment mDown;

        public void Initialize(UIScrollBase page, UIXSlider seek, UICompment track, UICompment up, UICompment down, UICompment bar)
        {
            mPage = page;
            mSeek = seek;
            mTrack = track;
            mUp = up;
            mDown = down;
        }

        // A touch on one of the listened parts.
        public void OnListenTouch(UICompment source)
        {
            if (mPage == null)
            {
                return;
            }
            Rectangle2D view = mPage.GetViewPort();
            float step = mPage.Height / 4;
            bool up = source == mUp || (mUp != null && mUp.Parent == source);
            bool down = source == mDown || (mDown != null && mDown.Parent == source);
            if (up)
            {
                mPage.ScrollTo(view.x, view.y - step);
            }
            else if (down)
            {
                mPage.ScrollTo(view.x, view.y + step);
            }
            UpdateSeek();
        }

        // Puts the knob where the pane's scroll position says.
        public void UpdateSeek()
        {
            if (mSeek == null || mTrack == null || mPage.ContentHeight <= mPage.Height)
            {
                return;
            }
            float ratio = mPage.GetViewPort().y / (mPage.ContentHeight - mPage.Height);
            mSeek.Y = mTrack.Y + ratio * System.Math.Max(0, mTrack.Height - mSeek.Height);
        }
    }
}
