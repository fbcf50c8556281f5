// Stand-in for the CommonUI framework: the UI components (canvas, labels, text boxes, buttons,
// text input, image box, gauge, scroll panes) built on the action node.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor;
using CommonUI.Editor.Math;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;

namespace CommonUI.UI
{
    public class UICompment : ActionNode
    {
        public float[] Position = new float[3];
        public float[] Rotate = new float[3];
        public int UserTag;
        public string EditName;
        public object UserData;
        public UILayout Layout = new UILayout();
        public string ResLink = string.Empty;

        private List<UIPanXSlider> mListeners = new List<UIPanXSlider>();

        public UICompment()
        {
        }

        public UICompment(UILayout layout)
        {
            Layout = layout;
        }

        protected override void CloneFields(DisplayNode source)
        {
            Position = (float[])Position.Clone();
            Rotate = (float[])Rotate.Clone();
            // A copy gets its own layout, so its image is its own.
            Layout = Layout == null ? null : Layout.Clone();
            mListeners = new List<UIPanXSlider>();
            base.CloneFields(source);
        }

        public float Width { get { return Bounds.width; } }
        public float Height { get { return Bounds.height; } }

        public virtual void setSize(float width, float height)
        {
            Bounds.width = width;
            Bounds.height = height;
        }

        public void SetLocation(float x, float y)
        {
            X = x;
            Y = y;
        }

        public void SetCoord(float x, float y)
        {
            SetLocation(x, y);
        }

        public virtual void Initialize(float width, float height)
        {
            setSize(width, height);
        }

        public void AddNode(UICompment child)
        {
            AddChild(child);
        }

        // The descendant component with that edit name (or node name).
        public UICompment GetUI(string name)
        {
            foreach (DisplayNode child in GetChildren())
            {
                UICompment c = child as UICompment;
                if (c != null && (c.EditName == name || c.Name == name))
                {
                    return c;
                }
            }
            foreach (DisplayNode child in GetChildren())
            {
                UICompment c = child as UICompment;
                UICompment found = c != null ? c.GetUI(name) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // The component as T; a plain editor node takes the custom kind T in its place (same name,
        // bounds, state and children), as the game's own components are set in the layout.
        public T GetUICustom<T>(string name) where T : class
        {
            UICompment found = GetUI(name);
            if (found == null || found is T || !typeof(UICompment).IsAssignableFrom(typeof(T)) || typeof(T).GetConstructor(Type.EmptyTypes) == null)
            {
                return found as T;
            }
            UICompment custom = (UICompment)Activator.CreateInstance(typeof(T));
            custom.Name = found.Name;
            custom.EditName = found.EditName;
            custom.setSize(found.Width, found.Height);
            custom.X = found.X;
            custom.Y = found.Y;
            custom.Visible = found.Visible;
            custom.Enable = found.Enable;
            foreach (DisplayNode child in found.GetChildren().ToArray())
            {
                child.RemoveFromParent(false);
                custom.AddChild(child);
            }
            DisplayNode parent = found.Parent;
            parent.AddChildAt(custom, parent.GetChildIndex(found));
            found.RemoveFromParent(true);
            return custom as T;
        }

        public string GetResLink()
        {
            return ResLink;
        }

        public void SetImage(Image image, Rectangle2D region = null)
        {
            if (Layout == null)
            {
                Layout = new UILayout();
            }
            Layout.SetImage(image, UILayoutStyle.Style.Fill, 0, region);
        }

        // The slider is told of this component's touches.
        public void AddListener(UIPanXSlider listener)
        {
            mListeners.Add(listener);
        }

        public override void TouchBegin(CommonUI.Events.MFTouch e)
        {
            base.TouchBegin(e);
            foreach (UIPanXSlider l in mListeners)
            {
                l.OnListenTouch(this);
            }
        }

        // Reads the plain layout attributes: name, x, y, width, height, visible, resLink, text.
        public virtual void ReadFields(XmlNode node)
        {
            XmlElement e = node as XmlElement;
            if (e == null)
            {
                return;
            }
            if (e.HasAttribute("name"))
            {
                EditName = e.GetAttribute("name");
                Name = EditName;
            }
            X = ReadFloat(e, "x", X);
            Y = ReadFloat(e, "y", Y);
            if (e.HasAttribute("width") || e.HasAttribute("height"))
            {
                setSize(ReadFloat(e, "width", Width), ReadFloat(e, "height", Height));
            }
            if (e.HasAttribute("visible"))
            {
                Visible = e.GetAttribute("visible") != "false";
            }
            if (e.HasAttribute("resLink"))
            {
                ResLink = e.GetAttribute("resLink");
            }
            if (e.HasAttribute("text"))
            {
                ReadText(e.GetAttribute("text"));
            }
        }

        // Components that show text take the layout's text attribute.
        protected virtual void ReadText(string text)
        {
        }

        public virtual void onRead(UIFactory editor, XmlNode xmlNode, UIEditorLoader loader)
        {
            ReadFields(xmlNode);
        }

        protected static float ReadFloat(XmlElement e, string attribute, float fallback)
        {
            float v;
            if (e.HasAttribute(attribute) && float.TryParse(e.GetAttribute(attribute), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
            {
                return v;
            }
            return fallback;
        }
    }

    public class UICanvas : UICompment
    {
    }

    public class UILabel : UICompment
    {
        private string mText = string.Empty;
        public uint FontColor = 0xFFFFFFFF;
        public int FontSize = 20;
        public Anchor TextAnchor = Anchor.L_T;
        public FontStyle Style = FontStyle.Normal;

        public string Text
        {
            get { return mText; }
            set { mText = value ?? string.Empty; }
        }

        public void SetTextColor(uint color)
        {
            FontColor = color;
        }

        public void SetFontSize(int size)
        {
            FontSize = size;
        }

        protected override void ReadText(string text)
        {
            Text = text;
        }
    }

    public class UITextBox : UICompment
    {
        public uint FontColor = 0xFFFFFFFF;
        public int FontSize = 20;
        private string mText = string.Empty;

        public virtual string Text
        {
            get { return mText; }
            set { mText = value ?? string.Empty; }
        }

        public void SetTextColor(uint color)
        {
            FontColor = color;
        }

        public void SetFontSize(int size)
        {
            FontSize = size;
        }

        protected override void ReadText(string text)
        {
            Text = text;
        }
    }

    public class UITextBoxHtml : UICompment
    {
        private RichTextLayer mLayer = new RichTextLayer();

        protected override void CloneFields(DisplayNode source)
        {
            mLayer = mLayer.Clone();
            base.CloneFields(source);
        }

        public RichTextLayer RichTextLayer { get { return mLayer; } }

        public string Text
        {
            get { return mLayer.Text; }
            set { mLayer.SetString(value); }
        }

        public override void setSize(float width, float height)
        {
            base.setSize(width, height);
            mLayer.SetWidth(width);
        }

        protected override void ReadText(string text)
        {
            Text = text;
        }
    }

    // A button with a caption; pressing it raises OnTouchClick.
    public class UITextButton : UICompment
    {
        public UILayout LayoutDown;
        public UILayout LayoutDisable;
        public UILayout LayoutSelected;
        private string mText = string.Empty;

        public string Text
        {
            get { return mText; }
            set { mText = value ?? string.Empty; }
        }

        public void SetButtonText(string text)
        {
            Text = text;
        }

        public void SetButtonLayout(UILayout up, UILayout down, UILayout disable, UILayout selected)
        {
            Layout = up;
            LayoutDown = down;
            LayoutDisable = disable;
            LayoutSelected = selected;
        }

        protected override void ReadText(string text)
        {
            Text = text;
        }
    }

    // A text box the player types into.
    public class UITextInput : UITextBox
    {
        public bool IsInput;
        public bool IsSelectable;

        public void SetIsInput(bool value)
        {
            IsInput = value;
        }

        public void SetIsSlectable(bool value)
        {
            IsSelectable = value;
        }

        // Input from the player's keyboard.
        public void Input(string text)
        {
            Text = text;
        }
    }

    public class UIImageBox : UICompment
    {
        public delegate void AnimateFinishHandler(UIImageBox sender);

        public uint ArgbColor = 0xFFFFFFFF;
        public int ImageIndex = -1;
        private AnimateFinishHandler mAnimateFinish;
        private float mAnimateLeft;

        public void SetArgbColor(uint color)
        {
            ArgbColor = color;
        }

        // Picks a frame of the layout's sprite.
        public void SetImg(int index)
        {
            ImageIndex = index;
        }

        // Plays the sprite's animation the given number of times, then calls back.
        public void PlayAnimate(int animate, int times, AnimateFinishHandler finish)
        {
            mAnimateFinish = finish;
            mAnimateLeft = System.Math.Max(1, times) * 0.5f;
        }

        // Puts another node where this one stands, in its place among the parent's children.
        public void ReplaceUI(DisplayNode node)
        {
            if (Parent == null || node == null)
            {
                return;
            }
            node.X = X;
            node.Y = Y;
            Parent.AddChildAt(node, Parent.GetChildIndex(this));
            Visible = false;
        }

        protected override void Update(float deltaTime)
        {
            base.Update(deltaTime);
            if (mAnimateFinish != null)
            {
                mAnimateLeft -= deltaTime;
                if (mAnimateLeft <= 0)
                {
                    AnimateFinishHandler finish = mAnimateFinish;
                    mAnimateFinish = null;
                    finish(this);
                }
            }
        }
    }

    public class UIGauge : UICompment
    {
        public enum GAUGE_TYPE
        {
            IMAGE,
            CLIP,
        }

        public enum GAUGE_ORIENTATION
        {
            LEFT_TO_RIGHT,
            RIGHT_TO_LEFT,
            TOP_TO_BOTTOM,
            BOTTOM_TO_TOP,
        }

        public UIImageBox _parts;
        public UILabel _texts;
        public GAUGE_TYPE GaugeType;
        public GAUGE_ORIENTATION Orientation;
        public bool ShowPercent;
        public bool ShowText;
        private float mPercent;

        public UIGauge()
        {
            _parts = new UIImageBox();
            _texts = new UILabel();
            AddChild(_parts);
            AddChild(_texts);
        }

        // 0..100.
        public float Percent
        {
            get { return mPercent; }
            set
            {
                mPercent = System.Math.Max(0, System.Math.Min(100, value));
                if (ShowPercent)
                {
                    _texts.Text = (int)mPercent + "%";
                }
            }
        }

        public string Text
        {
            get { return _texts.Text; }
            set { _texts.Text = value ?? string.Empty; }
        }

        // The clone's parts are its own cloned children.
        protected override void CloneFields(DisplayNode source)
        {
            base.CloneFields(source);
            UIGauge gauge = (UIGauge)source;
            _parts = (UIImageBox)GetChildAt(gauge.GetChildIndex(gauge._parts));
            _texts = (UILabel)GetChildAt(gauge.GetChildIndex(gauge._texts));
        }

        public void SetPTLayer(UILayout layout)
        {
            _parts.Layout = layout;
        }

        public void InitTextField(string text, int size, FontStyle style)
        {
            _texts.Text = text ?? string.Empty;
            _texts.FontSize = size;
            _texts.Style = style;
        }

        public void SetTextAnchor(Anchor anchor)
        {
            _texts.TextAnchor = anchor;
        }

        public void SetTextColor(uint color)
        {
            _texts.FontColor = color;
        }

        public void SetFontSize(int size)
        {
            _texts.FontSize = size;
        }

        public override void setSize(float width, float height)
        {
            base.setSize(width, height);
            if (_parts != null)
            {
                _parts.setSize(width, height);
                _texts.setSize(width, height);
            }
        }
    }

    // A pane whose content (one container) scrolls inside it.
    public class UIScrollBase : UICompment
    {
        public enum ScrollPosition
        {
            eTop,
            eBottom,
            eLeft,
            eRight,
            eMiddle,
            eNone,
            Top = eTop,
            Bottom = eBottom,
            Middle = eMiddle,
        }

        public delegate void UIEventHandler(DisplayNode sender);

        public UIEventHandler OnMove;
        public UIEventHandler OnStop;
        public UIEventHandler OnStart;
        public float ScrollMaxTime = 1;
        public float ScrollMinTime = 0.2f;
        public float AutoElasticityValue = 0.2f;
        public bool EnablePage;
        public bool EnableElasticity = true;
        public bool EnableScrollV = true;
        public bool EnableScrollH;
        public float BorderSize;
        public bool mAutoScrolling;

        protected UICompment mContainer = new UICanvas();
        private Point2D mLastTouch;

        public UIScrollBase()
        {
            AddChild(mContainer);
        }

        public float ContentWidth
        {
            get { return mContainer.Width; }
            set { mContainer.setSize(value, mContainer.Height); }
        }

        public float ContentHeight
        {
            get { return mContainer.Height; }
            set { mContainer.setSize(mContainer.Width, value); }
        }

        public int PageIndex
        {
            get { return Height <= 0 ? 0 : (int)(-mContainer.Y / Height); }
        }

        // The clone's container is its own cloned child.
        protected override void CloneFields(DisplayNode source)
        {
            UIScrollBase pane = (UIScrollBase)source;
            mContainer = null;
            base.CloneFields(source);
            mContainer = (UICompment)GetChildAt(pane.GetChildIndex(pane.mContainer));
            mLastTouch = null;
        }

        public UICompment GetmContainer()
        {
            return mContainer;
        }

        public virtual void Initialize()
        {
            mContainer.SetLocation(0, 0);
        }

        public Rectangle2D GetContentsRealSize()
        {
            return new Rectangle2D(0, 0, mContainer.Width, mContainer.Height);
        }

        // The visible part of the content, in content coordinates.
        public Rectangle2D GetViewPort()
        {
            return new Rectangle2D(-mContainer.X, -mContainer.Y, Width, Height);
        }

        public override void AddChild(DisplayNode child)
        {
            if (child == mContainer || mContainer == null)
            {
                base.AddChild(child);
                return;
            }
            mContainer.AddChild(child);
        }

        public ScrollPosition GetScrollPosition()
        {
            if (ContentHeight <= Height)
            {
                return ScrollPosition.eNone;
            }
            if (mContainer.Y >= 0)
            {
                return ScrollPosition.eTop;
            }
            if (mContainer.Y <= Height - ContentHeight)
            {
                return ScrollPosition.eBottom;
            }
            return ScrollPosition.eMiddle;
        }

        public void StopScroll()
        {
            mAutoScrolling = false;
        }

        // Moves the content to show the given content point at the top left.
        public void ScrollTo(float x, float y)
        {
            float minX = System.Math.Min(0, Width - ContentWidth);
            float minY = System.Math.Min(0, Height - ContentHeight);
            mContainer.X = EnableScrollH ? System.Math.Max(minX, System.Math.Min(0, -x)) : mContainer.X;
            mContainer.Y = EnableScrollV ? System.Math.Max(minY, System.Math.Min(0, -y)) : mContainer.Y;
            OnScrolling();
        }

        protected virtual void OnScrolling()
        {
        }

        public override void TouchBegin(CommonUI.Events.MFTouch e)
        {
            base.TouchBegin(e);
            mLastTouch = new Point2D(e.GlobalX, e.GlobalY);
            if (OnStart != null)
            {
                OnStart(this);
            }
        }

        public override void TouchMove(CommonUI.Events.MFTouch e)
        {
            base.TouchMove(e);
            if (mLastTouch != null)
            {
                ScrollTo(-mContainer.X - (e.GlobalX - mLastTouch.x), -mContainer.Y - (e.GlobalY - mLastTouch.y));
                mLastTouch = new Point2D(e.GlobalX, e.GlobalY);
                if (OnMove != null)
                {
                    OnMove(this);
                }
            }
        }

        public override void TouchEnd(CommonUI.Events.MFTouch e)
        {
            base.TouchEnd(e);
            mLastTouch = null;
            if (OnStop != null)
            {
                OnStop(this);
            }
        }

        public override void TouchOut(CommonUI.Events.MFTouch e)
        {
            base.TouchOut(e);
            mLastTouch = null;
        }
    }

    // A scroll pane laid out as a grid of equal cells; cells are asked for as they come into view.
    public class UIScrollPan : UIScrollBase
    {
        public delegate DisplayNode ChildEnterBoundsHandler(int gx, int gy);
        public delegate void ChildExitBoundsHandler(int gx, int gy, DisplayNode node);

        public event ChildEnterBoundsHandler OnChildEnterBounds;
        public event ChildExitBoundsHandler OnChildExitBounds;

        private float mCellWidth;
        private float mCellHeight;
        private int mRows;
        private int mColumns;
        private Dictionary<long, DisplayNode> mGrid = new Dictionary<long, DisplayNode>();

        // The clone keeps the cells it copied but asks for no more until initialized.
        protected override void CloneFields(DisplayNode source)
        {
            mGrid = new Dictionary<long, DisplayNode>();
            base.CloneFields(source);
        }

        // The area the cells are shown in, in this pane's coordinates.
        public Rectangle2D ItemArea
        {
            get { return new Rectangle2D(0, 0, Width, Height); }
        }

        public int GetRows()
        {
            return mRows;
        }

        public int GetColumns()
        {
            return mColumns;
        }

        // Lays out a new grid; the cells of the old one are let go first. The scroll directions
        // stay as the caller set them.
        public void Initialize(float cellWidth, float cellHeight, int rows, int columns)
        {
            ClearGrid(false);
            base.Initialize();
            mCellWidth = cellWidth;
            mCellHeight = cellHeight;
            mRows = rows;
            mColumns = columns;
            ContentWidth = cellWidth * columns;
            ContentHeight = cellHeight * rows;
            RefreshGrid();
        }

        public DisplayNode GetGridAt(int gx, int gy)
        {
            DisplayNode node;
            return mGrid.TryGetValue(Key(gx, gy), out node) ? node : null;
        }

        public void ClearGrid(bool dispose)
        {
            foreach (KeyValuePair<long, DisplayNode> pair in new List<KeyValuePair<long, DisplayNode>>(mGrid))
            {
                ExitCell((int)(pair.Key >> 32), (int)(pair.Key & 0xFFFFFFFF), pair.Value, dispose);
            }
            mGrid.Clear();
        }

        // Scrolls so that cell (gx, gy) is at the top left.
        public void ShowAt(int gx, int gy, bool animate)
        {
            ScrollTo(gx * mCellWidth, gy * mCellHeight);
        }

        public void ShowTo(Point2D point, bool animate)
        {
            ScrollTo(point.x, point.y);
        }

        protected override void OnScrolling()
        {
            base.OnScrolling();
            RefreshGrid();
        }

        // Asks for the cells now in view and lets go of the ones out of view.
        private void RefreshGrid()
        {
            if (mCellWidth <= 0 || mCellHeight <= 0)
            {
                return;
            }
            Rectangle2D view = GetViewPort();
            for (int gy = 0; gy < mRows; gy++)
            {
                for (int gx = 0; gx < mColumns; gx++)
                {
                    bool inView = gx * mCellWidth < view.x + System.Math.Max(view.width, mCellWidth) && (gx + 1) * mCellWidth > view.x
                        && gy * mCellHeight < view.y + System.Math.Max(view.height, mCellHeight) && (gy + 1) * mCellHeight > view.y;
                    long key = Key(gx, gy);
                    DisplayNode node;
                    bool shown = mGrid.TryGetValue(key, out node);
                    if (inView && !shown && OnChildEnterBounds != null)
                    {
                        node = OnChildEnterBounds(gx, gy);
                        if (node != null)
                        {
                            node.X = gx * mCellWidth;
                            node.Y = gy * mCellHeight;
                            mGrid[key] = node;
                            if (node.Parent != mContainer)
                            {
                                mContainer.AddChild(node);
                            }
                        }
                    }
                    else if (!inView && shown)
                    {
                        mGrid.Remove(key);
                        ExitCell(gx, gy, node, false);
                    }
                }
            }
        }

        private void ExitCell(int gx, int gy, DisplayNode node, bool dispose)
        {
            if (OnChildExitBounds != null)
            {
                OnChildExitBounds(gx, gy, node);
            }
            if (node.Parent == mContainer || dispose)
            {
                node.RemoveFromParent(dispose);
            }
        }

        private static long Key(int gx, int gy)
        {
            return ((long)gx << 32) | (uint)gy;
        }
    }

    public enum UIDynamicScrollPan_Direction
    {
        Vertical,
        Horizontal,
    }

    // A pane that stacks records one after another, keeping at most CacheRecordNum of them.
    public class UIDynamicScrollPan : UIScrollBase
    {
        public bool IsAutoScroll = true;
        public int CacheRecordNum = 50;
        public float Gap;
        private UIDynamicScrollPan_Direction mDirection = UIDynamicScrollPan_Direction.Vertical;
        private List<DisplayNode> mRecords = new List<DisplayNode>();

        protected override void CloneFields(DisplayNode source)
        {
            mRecords = new List<DisplayNode>();
            base.CloneFields(source);
        }

        public void SetDirection(UIDynamicScrollPan_Direction direction)
        {
            mDirection = direction;
        }

        public override void AddChild(DisplayNode child)
        {
            if (child == mContainer || mContainer == null)
            {
                base.AddChild(child);
                return;
            }
            mRecords.Add(child);
            mContainer.AddChild(child);
            while (CacheRecordNum > 0 && mRecords.Count > CacheRecordNum)
            {
                mRecords[0].RemoveFromParent(true);
                mRecords.RemoveAt(0);
            }
            Relayout();
        }

        public void ClearRecord()
        {
            foreach (DisplayNode node in mRecords)
            {
                node.RemoveFromParent(true);
            }
            mRecords.Clear();
            Relayout();
        }

        public List<DisplayNode> GetRecordList()
        {
            return mRecords;
        }

        private void Relayout()
        {
            float pos = 0;
            foreach (DisplayNode node in mRecords)
            {
                if (mDirection == UIDynamicScrollPan_Direction.Vertical)
                {
                    node.X = 0;
                    node.Y = pos;
                    pos += node.Bounds.height + Gap;
                }
                else
                {
                    node.X = pos;
                    node.Y = 0;
                    pos += node.Bounds.width + Gap;
                }
            }
            if (mDirection == UIDynamicScrollPan_Direction.Vertical)
            {
                ContentHeight = pos;
                ContentWidth = Width;
                if (IsAutoScroll)
                {
                    ScrollTo(0, pos - Height);
                }
            }
            else
            {
                ContentWidth = pos;
                ContentHeight = Height;
                if (IsAutoScroll)
                {
                    ScrollTo(pos - Width, 0);
                }
            }
        }
    }

    // A rich text field for chat lines.
    public class ChatRichTextField : DisplayNode
    {
        private RichTextLayer mLayer = new RichTextLayer();

        protected override void CloneFields(DisplayNode source)
        {
            mLayer = mLayer.Clone();
            base.CloneFields(source);
        }

        public RichTextLayer RichTextLayer { get { return mLayer; } }
    }
}
