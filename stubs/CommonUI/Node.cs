// Stand-in for the CommonUI framework: the display node tree, its touch events and the stage that
// ticks it and lets the host press nodes by name.
using System;
using System.Collections.Generic;
using System.Text;
using CommonUI.Display;
using CommonUI.Events;
using CommonUI.Gemo;

namespace CommonUI.Node
{
    public class DisplayNode
    {
        public delegate void TouchClickEventHandler(DisplayNode sender);
        public delegate void TouchBeginEventHandler(DisplayNode sender);
        public delegate void TouchEndEventHandler(DisplayNode sender);
        public delegate void TouchMoveEventHandler(DisplayNode sender);
        public delegate void TouchOutEventHandler(DisplayNode sender);
        public delegate void LongTouchEventHandler(DisplayNode sender);

        // Every node created and not yet disposed.
        private static readonly List<DisplayNode> sLiveNodes = new List<DisplayNode>();

        public static bool UseQuadBatch;
        public static bool UseReferenceCheck;

        public TouchClickEventHandler OnTouchClick;
        public TouchBeginEventHandler OnTouchBegin;
        public TouchEndEventHandler OnTouchEnd;
        public TouchMoveEventHandler OnTouchMove;
        public TouchOutEventHandler OnTouchOut;
        public LongTouchEventHandler OnLongTouch;

        private List<DisplayNode> mChildren = new List<DisplayNode>();
        private DisplayNode mParent;
        private Rectangle2D mBounds = new Rectangle2D();
        private Point2D mTouchPoint = new Point2D();
        private bool mDisposed;

        public string Name;
        public float ScaleX = 1;
        public float ScaleY = 1;
        public float Alpha = 1;
        public bool Visible = true;
        public bool Disable;
        public bool TouchStopHere = true;
        public bool TouchPassHere;
        public bool Enable = true;
        public bool EnableChildren = true;
        public bool PopUp;
        public float LongTouchTime = 1;
        public Rectangle2D ScrollRect;

        public DisplayNode() : this(null)
        {
        }

        public DisplayNode(string name)
        {
            Name = name;
            sLiveNodes.Add(this);
            DisplayStage.EnsureTicking();
        }

        public float X
        {
            get { return mBounds.x; }
            set { mBounds.x = value; }
        }

        public float Y
        {
            get { return mBounds.y; }
            set { mBounds.y = value; }
        }

        public Rectangle2D Bounds
        {
            get { return mBounds; }
            set { mBounds = value ?? new Rectangle2D(); }
        }

        public DisplayNode Parent { get { return mParent; } }

        public int NumChildren { get { return mChildren.Count; } }

        public bool IsDispose { get { return mDisposed; } }

        public static int GetDisplayNodeReferenceCount()
        {
            return sLiveNodes.Count;
        }

        public static List<DisplayNode> GetReferenceList()
        {
            return new List<DisplayNode>(sLiveNodes);
        }

        public static string DumpAllDisplayNodeList()
        {
            StringBuilder sb = new StringBuilder();
            foreach (DisplayNode node in sLiveNodes)
            {
                sb.AppendLine(node.SceneGraphTreePath());
            }
            return sb.ToString();
        }

        // ---- children ----

        public bool ContainsChild(DisplayNode child)
        {
            return mChildren.Contains(child);
        }

        public virtual void AddChild(DisplayNode child)
        {
            AddChildAt(child, mChildren.Count);
        }

        public virtual void AddChildAt(DisplayNode child, int index)
        {
            if (child == null || child == this)
            {
                return;
            }
            if (child.mParent != null)
            {
                child.mParent.mChildren.Remove(child);
            }
            index = System.Math.Max(0, System.Math.Min(index, mChildren.Count));
            mChildren.Insert(index, child);
            child.mParent = this;
        }

        public void SetChildIndex(DisplayNode child, int index)
        {
            if (mChildren.Remove(child))
            {
                mChildren.Insert(System.Math.Max(0, System.Math.Min(index, mChildren.Count)), child);
            }
        }

        public int GetChildIndex(DisplayNode child)
        {
            return mChildren.IndexOf(child);
        }

        public void RemoveChild(string name, bool dispose)
        {
            RemoveChild(FindChildByName(name), dispose);
        }

        public void RemoveChild(DisplayNode child, bool dispose)
        {
            if (child == null || !mChildren.Remove(child))
            {
                return;
            }
            child.mParent = null;
            if (dispose)
            {
                child.Dispose();
            }
        }

        public void RemoveChildAt(int index, bool dispose)
        {
            RemoveChild(GetChildAt(index), dispose);
        }

        public void RemoveChildren(int beginIndex, int endIndex, bool dispose)
        {
            endIndex = System.Math.Min(endIndex, mChildren.Count - 1);
            for (int i = endIndex; i >= beginIndex; i--)
            {
                RemoveChildAt(i, dispose);
            }
        }

        public void RemoveAllChildren(bool dispose = true)
        {
            RemoveChildren(0, mChildren.Count - 1, dispose);
        }

        public void RemoveFromParent(bool dispose = true)
        {
            if (mParent != null)
            {
                mParent.RemoveChild(this, false);
            }
            if (dispose)
            {
                Dispose();
            }
        }

        public DisplayNode GetChildAt(int index)
        {
            return (index >= 0 && index < mChildren.Count) ? mChildren[index] : null;
        }

        public List<DisplayNode> GetChildren()
        {
            return new List<DisplayNode>(mChildren);
        }

        public void SwapChildren(DisplayNode ch1, DisplayNode ch2)
        {
            SwapChildrenAt(mChildren.IndexOf(ch1), mChildren.IndexOf(ch2));
        }

        public void SwapChildrenAt(int i1, int i2)
        {
            if (i1 < 0 || i2 < 0 || i1 >= mChildren.Count || i2 >= mChildren.Count)
            {
                return;
            }
            DisplayNode t = mChildren[i1];
            mChildren[i1] = mChildren[i2];
            mChildren[i2] = t;
        }

        // The top of the tree this node belongs to.
        public DisplayNode FindBase()
        {
            DisplayNode node = this;
            while (node.mParent != null)
            {
                node = node.mParent;
            }
            return node;
        }

        // Depth-first search of the descendants by name.
        public DisplayNode FindChildByName(string name)
        {
            foreach (DisplayNode child in mChildren)
            {
                if (child.Name == name)
                {
                    return child;
                }
            }
            foreach (DisplayNode child in mChildren)
            {
                DisplayNode found = child.FindChildByName(name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // ---- life ----

        public virtual void Dispose()
        {
            if (mDisposed)
            {
                return;
            }
            mDisposed = true;
            foreach (DisplayNode child in mChildren.ToArray())
            {
                child.mParent = null;
                child.Dispose();
            }
            mChildren.Clear();
            if (mParent != null)
            {
                mParent.mChildren.Remove(this);
                mParent = null;
            }
            OnTouchClick = null;
            OnTouchBegin = null;
            OnTouchEnd = null;
            OnTouchMove = null;
            OnTouchOut = null;
            OnLongTouch = null;
            sLiveNodes.Remove(this);
            OnDispose();
        }

        protected virtual void OnDispose()
        {
        }

        // A copy of this node and its subtree; event handlers are not copied.
        public virtual DisplayNode Clone()
        {
            DisplayNode copy = (DisplayNode)MemberwiseClone();
            copy.CloneFields(this);
            return copy;
        }

        protected virtual void CloneFields(DisplayNode source)
        {
            mChildren = new List<DisplayNode>();
            mParent = null;
            mDisposed = false;
            mBounds = new Rectangle2D(source.mBounds);
            OnTouchClick = null;
            OnTouchBegin = null;
            OnTouchEnd = null;
            OnTouchMove = null;
            OnTouchOut = null;
            OnLongTouch = null;
            sLiveNodes.Add(this);
            foreach (DisplayNode child in source.mChildren)
            {
                AddChild(child.Clone());
            }
        }

        // ---- frame and drawing ----

        // Called once a frame for every node of a live tree.
        protected virtual void Update(float deltaTime)
        {
        }

        internal void UpdateTree(float deltaTime)
        {
            if (mDisposed)
            {
                return;
            }
            Update(deltaTime);
            foreach (DisplayNode child in mChildren.ToArray())
            {
                child.UpdateTree(deltaTime);
            }
        }

        public bool HasVisibleArea()
        {
            return Visible && Alpha > 0 && mBounds.width > 0 && mBounds.height > 0;
        }

        public virtual void Visit(Graphics g)
        {
            if (!Visible)
            {
                RenderDisable(g);
                return;
            }
            g.pushTransform();
            g.translate(X, Y);
            g.scale(ScaleX, ScaleY);
            Draw(g);
            foreach (DisplayNode child in mChildren.ToArray())
            {
                child.Visit(g);
            }
            DrawAfter(g);
            g.popTransform();
        }

        public virtual void Draw(Graphics g)
        {
        }

        public virtual void DrawAfter(Graphics g)
        {
        }

        public virtual void RenderDisable(Graphics g)
        {
        }

        public virtual void OnShow(bool show)
        {
        }

        // ---- touch ----

        public virtual void TouchBegin(MFTouch e)
        {
            mTouchPoint = GlobalToLocal(new Point2D(e.GlobalX, e.GlobalY));
            if (Enable && OnTouchBegin != null)
            {
                OnTouchBegin(this);
            }
        }

        public virtual void TouchEnd(MFTouch e)
        {
            if (Enable && OnTouchEnd != null)
            {
                OnTouchEnd(this);
            }
        }

        public virtual void TouchMove(MFTouch e)
        {
            mTouchPoint = GlobalToLocal(new Point2D(e.GlobalX, e.GlobalY));
            if (Enable && OnTouchMove != null)
            {
                OnTouchMove(this);
            }
        }

        public virtual void TouchOut(MFTouch e)
        {
            if (Enable && OnTouchOut != null)
            {
                OnTouchOut(this);
            }
        }

        public virtual void TouchClick(MFTouch e)
        {
            if (Enable && OnTouchClick != null)
            {
                OnTouchClick(this);
            }
        }

        public virtual void LongTouch(MFTouch e)
        {
            if (Enable && OnLongTouch != null)
            {
                OnLongTouch(this);
            }
        }

        public Point2D GetTouchPoint()
        {
            return mTouchPoint;
        }

        // ---- coordinates ----

        public string SceneGraphTreePath()
        {
            string path = Name ?? GetType().Name;
            return mParent == null ? path : mParent.SceneGraphTreePath() + "/" + path;
        }

        public Point2D LocalToParent(Point2D p)
        {
            return new Point2D(X + p.x * ScaleX, Y + p.y * ScaleY);
        }

        public Rectangle2D LocalToParent(Rectangle2D r)
        {
            Point2D p = LocalToParent(new Point2D(r.x, r.y));
            return new Rectangle2D(p.x, p.y, r.width * ScaleX, r.height * ScaleY);
        }

        public Point2D ParentToLocal(Point2D p)
        {
            return new Point2D((p.x - X) / ScaleX, (p.y - Y) / ScaleY);
        }

        public Rectangle2D ParentToLocal(Rectangle2D r)
        {
            Point2D p = ParentToLocal(new Point2D(r.x, r.y));
            return new Rectangle2D(p.x, p.y, r.width / ScaleX, r.height / ScaleY);
        }

        public Point2D LocalToGlobal(Point2D p)
        {
            Point2D q = LocalToParent(p);
            return mParent == null ? q : mParent.LocalToGlobal(q);
        }

        public Rectangle2D LocalToGlobal(Rectangle2D r)
        {
            Rectangle2D q = LocalToParent(r);
            return mParent == null ? q : mParent.LocalToGlobal(q);
        }

        public Point2D GlobalToLocal(Point2D p)
        {
            Point2D q = mParent == null ? p : mParent.GlobalToLocal(p);
            return ParentToLocal(q);
        }

        public Rectangle2D GlobalToLocal(Rectangle2D r)
        {
            Rectangle2D q = mParent == null ? r : mParent.GlobalToLocal(r);
            return ParentToLocal(q);
        }

        public Point2D GetGlobalPoint()
        {
            return LocalToGlobal(new Point2D(0, 0));
        }

        // Visible itself and through all its parents.
        public bool VisibleInTree
        {
            get { return Visible && (mParent == null || mParent.VisibleInTree); }
        }

        public override string ToString()
        {
            return GetType().Name + "(" + Name + ")";
        }
    }

    // The stage: ticks the live node trees each frame and gives the host its touch input.
    public static class DisplayStage
    {
        public enum TouchType
        {
            eTouchNull,
            eTouchBegin,
            eTouchEnd,
            eTouchMove,
            eTouchClick,
            eTouchLong,
            eTouchOut,
        }

        // Hooks the stage onto the player loop; again after the loop was reset with its scene.
        internal static void EnsureTicking()
        {
            UnityEngine.PlayerLoop.OnFrame -= Tick;
            UnityEngine.PlayerLoop.OnFrame += Tick;
        }

        // Runs Update over every live tree.
        private static void Tick()
        {
            foreach (DisplayNode root in Roots())
            {
                root.UpdateTree(UnityEngine.Time.deltaTime);
            }
        }

        // Live nodes that have no parent.
        public static List<DisplayNode> Roots()
        {
            List<DisplayNode> roots = new List<DisplayNode>();
            foreach (DisplayNode node in DisplayNode.GetReferenceList())
            {
                if (node.Parent == null && !node.IsDispose)
                {
                    roots.Add(node);
                }
            }
            return roots;
        }

        // The first live node with that name (a node without one goes by its type's name, as `tree`
        // prints it) that the player can see on the stage, or null; "NAME#N" is the N-th of them,
        // for the cells of a list, which share their names.
        public static DisplayNode Find(string name)
        {
            return Find(name, false);
        }

        // As Find; with touch, only a node that touches reach (not one of a form fading out).
        private static DisplayNode Find(string name, bool touch)
        {
            int hash = name.LastIndexOf('#');
            int nth;
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth))
            {
                name = name.Substring(0, hash);
            }
            else
            {
                nth = 1;
            }
            foreach (DisplayNode node in DisplayNode.GetReferenceList())
            {
                if (!node.IsDispose && (node.Name == name || string.IsNullOrEmpty(node.Name) && node.GetType().Name == name) && node.VisibleInTree && OnStage(node) && (!touch || Reachable(node)) && --nth == 0)
                {
                    return node;
                }
            }
            return null;
        }

        // A node detached from the stage (such as a cell scrolled out of a list) takes no touch.
        private static bool OnStage(DisplayNode node)
        {
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            return node.Name == "MFUIStage";
        }

        // Whether touches reach the node: no parent shuts its children off or is disabled (as a
        // form is while it fades out).
        private static bool Reachable(DisplayNode node)
        {
            for (DisplayNode p = node.Parent; p != null; p = p.Parent)
            {
                if (!p.EnableChildren || !p.Enable)
                {
                    return false;
                }
            }
            return true;
        }

        // Host input: presses the named visible node (begin, end, click at its centre). False if no
        // such node or touches cannot reach it.
        public static bool Click(string name)
        {
            DisplayNode node = Find(name, true);
            if (node == null)
            {
                return false;
            }
            Point2D p = Pointer(node.LocalToGlobal(new Point2D(node.Bounds.width / 2, node.Bounds.height / 2)));
            MFTouch touch = new MFTouch(p.x, p.y);
            node.TouchBegin(touch);
            node.TouchEnd(touch);
            node.TouchClick(touch);
            return true;
        }

        // Host input: a finger put on the named visible node and held there (begin only).
        public static bool Press(string name)
        {
            DisplayNode node = Find(name, true);
            if (node == null)
            {
                return false;
            }
            Point2D p = Pointer(node.LocalToGlobal(new Point2D(node.Bounds.width / 2, node.Bounds.height / 2)));
            node.TouchBegin(new MFTouch(p.x, p.y));
            return true;
        }

        // Host input: the engine's pointer follows the finger (screen coordinates grow upward).
        public static Point2D Pointer(Point2D p)
        {
            UnityEngine.Input.SetMouse(new UnityEngine.Vector2(p.x, UnityEngine.Screen.height - p.y), UnityEngine.Input.GetMouseButton(0));
            return p;
        }

        // Host input: types text into the named visible node (a text input or any node with Text).
        public static bool Type(string name, string text)
        {
            DisplayNode node = Find(name);
            if (node == null)
            {
                return false;
            }
            CommonUI.UI.UITextInput input = node as CommonUI.UI.UITextInput;
            if (input != null)
            {
                input.Input(text);
                return true;
            }
            System.Reflection.PropertyInfo prop = TextProperty(node);
            if (prop == null || !prop.CanWrite)
            {
                return false;
            }
            prop.SetValue(node, text);
            return true;
        }

        // Host output: the live trees, one node a line with its visibility and text.
        public static string Dump()
        {
            StringBuilder sb = new StringBuilder();
            foreach (DisplayNode root in Roots())
            {
                Dump(root, 0, sb);
            }
            return sb.ToString();
        }

        // The node's string Text property, the most derived one.
        private static System.Reflection.PropertyInfo TextProperty(DisplayNode node)
        {
            for (Type t = node.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.PropertyInfo prop = t.GetProperty("Text", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (prop != null && prop.PropertyType == typeof(string))
                {
                    return prop;
                }
            }
            return null;
        }

        private static void Dump(DisplayNode node, int depth, StringBuilder sb)
        {
            sb.Append(' ', depth * 2).Append(node.GetType().Name).Append(' ').Append(node.Name);
            if (!node.Visible)
            {
                sb.Append(" [hidden]");
            }
            System.Reflection.PropertyInfo prop = TextProperty(node);
            // A write-only Text (MFUIDotTextLine) has nothing to print.
            if (prop != null && prop.CanRead)
            {
                object text = prop.GetValue(node);
                if (text != null && text.ToString().Length > 0)
                {
                    sb.Append(" \"").Append(text).Append('"');
                }
            }
            CommonUI.UI.UICompment ui = node as CommonUI.UI.UICompment;
            if (ui != null && ui.Layout != null && ui.Layout.Image != null && !string.IsNullOrEmpty(ui.Layout.Image.Name))
            {
                sb.Append(" <").Append(ui.Layout.Image.Name).Append('>');
            }
            sb.AppendLine();
            foreach (DisplayNode child in node.GetChildren())
            {
                Dump(child, depth + 1, sb);
            }
        }
    }
}
