/*
 * Base for screens built from UI editor files or XML, with lifecycle hooks passed on to functions
 * in a Lua listener table. formState moves from START to RUNNING when the form is shown, to STOPED
 * on Hide or Close, and back to START on Dispose. Hide, Close and Dispose compare state ordinals
 * to decide which of the pause, close and dispose hooks still need to run. Show puts the form on
 * stage through MFUIFormManager, which routes it by layer. The optional anchorNode centers the
 * root and is what FadeIn and Fadeout scale.
 */
using System;
using System.Xml;
using SLua;
using XEngineActor;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Action;

public class MFUIFormBase : UICompment
{
    /// <summary>
    /// Raised from OnClose, and raised directly by Hide when the form is already stopped.
    /// </summary>
    public delegate void DelegateClose(MFUIFormBase s);

    /// <summary>
    /// The declaration order matters because the code compares these values as ints (START 0,
    /// STOPED 1, PAUSED 2, RUNNING 3); for example, "PAUSED &lt; formState" is true only for
    /// RUNNING.
    /// </summary>
    public enum State
    {
        FORM_STATE_START,
        FORM_STATE_STOPED,
        FORM_STATE_PAUSED,
        FORM_STATE_RUNNING
    }

    public DelegateClose eventClose;
    public LuaEvent ShowCompleteEvents = new LuaEvent();
    public UICompment root;
    public UECanvas maskLayer;
    
    public FormLayer layer;

    public MFUIFormBase() : base()
    {
        formState = State.FORM_STATE_START;
        IsDynamic = true;
        // Puts the form on the HUD layer, which makes the parameterless Show and Close run without
        // animation.
        IsFullScreen = true;
        TouchStopHere = true;
        IsClickClose = false;
        // The handler is attached here but closes the form only if IsClickClose is set to true
        // later.
        this.OnTouchClick += (DisplayNode sender) => {
            if (IsClickClose)
                this.Close();
        };
    }

    public State formState
    {
        get { return _formState; }
        private set { this.SetState(value); }
    }

    /// <summary>
    /// Full screen means the HUD layer. Setting false moves only a HUD form to the UI layer and
    /// leaves any other layer unchanged.
    /// </summary>
    public bool IsFullScreen
    {
        get
        {
            return FormLayer.FORM_LAYER_HUD == this.layer;
        }
        set 
        {
            if (value)
            {
                this.layer = FormLayer.FORM_LAYER_HUD;
            }
            else if (FormLayer.FORM_LAYER_HUD == this.layer)
            {
                this.layer = FormLayer.FORM_LAYER_UI;
            }
        }
    }

    /// <summary>
    /// Left at the default 0, OnShow still notifies RedDotManager for menu 0; only a negative value
    /// skips it.
    /// </summary>
    public int RedDotMenu { get; set; }
    public bool IsClickClose { get; set; }
    public bool IsDynamic { get; set; }

    /// <summary>
    /// Each hook is looked up once, here. An entry that is not a LuaFunction is stored as null, and
    /// its hook then does nothing.
    /// </summary>
    public void SetLuaListener(LuaTable listener)
    {        
        luaListener = listener;

        luaInit = listener["Init"] as LuaFunction;
        luaOnInit = listener["OnInit"] as LuaFunction;
        luaOnShow = listener["OnShow"] as LuaFunction;
        luaOnResume = listener["OnResume"] as LuaFunction;
        luaOnPause = listener["OnPause"] as LuaFunction;
        luaOnClose = listener["OnClose"] as LuaFunction;
        luaOnDispose = listener["OnDispose"] as LuaFunction;
    }

    private void SetState(State state)
    {
        _formState = state;
    }

    protected virtual void OnInit()
    {
        if (luaOnInit != null)
        {
            // The listener table is passed as the first argument, so the Lua functions receive it
            // as self.
            luaOnInit.vcall(new object[] { luaListener });
        }
    }

    protected virtual void OnShow()
    {
        if (luaOnShow != null)
        {
            luaOnShow.vcall(new object[] { luaListener });
        }
        if (RedDotMenu >= 0)
        {
            RedDotManager.Instance.UpdateStateWhenUIOpen(RedDotMenu);
        }
    }

    protected virtual void OnDispose()
    {
        if (luaOnDispose != null)
        {
            luaOnDispose.vcall(new object[] { luaListener });
        }
    }

    protected virtual void OnResume()
    {
        if (luaOnResume != null)
        {
            luaOnResume.vcall(new object[] { luaListener });
        }
    }

    protected virtual void OnPause()
    {
        if (luaOnPause != null)
        {
            luaOnPause.vcall(new object[] { luaListener });
        }
    }

    /// <summary>
    /// The C# close event fires before the Lua OnClose.
    /// </summary>
    protected virtual void OnClose()
    {
        if (eventClose != null)
        {
            eventClose(this);
        }

        if (luaOnClose != null)
        {
            luaOnClose.vcall(new object[] { luaListener });
        }
    }

    public virtual void Init()
    {
        if (luaInit != null)
        {
            luaInit.vcall(new object[] { luaListener });
        }
    }

    public void LoadFromFile(string res, bool center = false)
    {
        UnityEngine.Debug.LogError("#############" + res);
        // The root is assigned before OnInit, so Lua OnInit can already reach the loaded controls.
        this.AssignRoot(XSanguoUIEditor.Instance.CreateFromFile(res), center);
        this.OnInit();
        ShowHeopInfoUI(res);
    }

    /// <summary>
    /// If the loaded layout has a "btn_bangzhu" text button, clicking it turns off
    /// Formation3DManager clicks and calls the Lua HelpInfoUI Show with this form's resource path.
    /// </summary>
    private void ShowHeopInfoUI(string res)
    {
        UETextButton bangzhuBtn = this.root.GetUI("btn_bangzhu") as UETextButton;
        if (bangzhuBtn != null)
        {
            bangzhuBtn.OnTouchClick = (DisplayNode node) =>
            {
                Formation3DManager.Instance.Clickable = false;
                LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show", res);
            };
        }
    }


    public void LoadFromXml(XmlNode xml, bool center = false)
    {
        this.AssignRoot(XSanguoUIEditor.Instance.CreateFromXml(xml), center);
        this.OnInit();
    }

    public void AddOpacity()
    {
        this.AddOpacity(200);
    }

    public void AddOpacity(uint colorRGBA)
    {
        // Only the first call creates a mask, so a later call with another color has no effect.
        if (maskLayer != null) return;

        // 暗背景
        maskLayer = new UECanvas();
        maskLayer.Enable = false;
        // The mask extends past the stage by its offset on every side, plus one extra pixel at the
        // top and bottom; for example, an X offset of 40 gives X -40 and width SCREEN_WIDTH + 80.
        maskLayer.X = -MFUI.UIStage.Instance.StageOffsetX;
        maskLayer.Y = -MFUI.UIStage.Instance.StageOffsetY - 1;
        maskLayer.setSize(MFUI.UIStage.SCREEN_WIDTH + MFUI.UIStage.Instance.StageOffsetX * 2, MFUI.UIStage.SCREEN_HEIGHT + MFUI.UIStage.Instance.StageOffsetY * 2 + 2);
        maskLayer.Layout.Style = UILayoutStyle.Style.STYLE_FILL;
        maskLayer.Layout.Color = colorRGBA;
        AddChild(maskLayer);
    }

    /// <summary>
    /// Builds the same kind of mask without the extra pixel rows and without adding it, so the
    /// caller must attach it.
    /// </summary>
    public static UECanvas AddOpacityCanvas()
    {
        UECanvas maskLayer = new UECanvas();
        maskLayer.Enable = false;
        maskLayer.X = -MFUI.UIStage.Instance.StageOffsetX;
        maskLayer.Y = -MFUI.UIStage.Instance.StageOffsetY;
        maskLayer.setSize(MFUI.UIStage.SCREEN_WIDTH + MFUI.UIStage.Instance.StageOffsetX * 2, MFUI.UIStage.SCREEN_HEIGHT + MFUI.UIStage.Instance.StageOffsetY * 2);
        maskLayer.Layout.Style = UILayoutStyle.Style.STYLE_FILL;
        maskLayer.Layout.Color = 200;
        return maskLayer;
    }

    /// <summary>
    /// With center, the root is placed in a new anchor at screen center and shifted back by half
    /// its size (a 400-wide root gets X -200), so that scaling the anchor scales around the middle.
    /// Neither node is attached here; Show does that.
    /// </summary>
    protected void AssignRoot(UICompment value, bool center = false)
    {
        root = value;

        if (center)
        {
            anchorNode = new UICompment();
            anchorNode.X = (float)(MFUI.UIStage.SCREEN_WIDTH / 2);
            anchorNode.Y = (float)(MFUI.UIStage.SCREEN_HEIGHT / 2);
            root.X = -root.Width / 2;
            root.Y = -root.Height / 2;
            anchorNode.AddChild(value);
        }
        else
        {
            root.X = 0;
            root.Y = 0;
        }
    }

    public virtual void Show()
    {
        // Only forms that are not full screen animate by default.
        this.Show(!IsFullScreen);
    }

    public virtual void Show(bool smooth)
    {
        if (root == null)
        {
            // Init lets a subclass or Lua create the root on demand; if it still has none, the
            // error is only logged and showing goes on.
            this.Init();

            if (root == null)
            {
                Debuger.LogError("not initialized");
            }
        }
        // The anchor is attached in preference to the root, and only when it has no parent, so
        // calling Show again adds nothing a second time.
        if (anchorNode != null && anchorNode.Parent == null)
            this.AddChild(anchorNode);
        else if (root != null && root.Parent == null)
            this.AddChild(root);

        ShowInternal(smooth);
    }

    /// <summary>
    /// Also called by MFUIFormManager to bring back the HUD form below a closed one; it adds the
    /// form to the stage only when it is not already on one.
    /// </summary>
    internal void ShowInternal(bool smooth = false)
    {
        if (Parent == null)
        {
            MFUIFormManager.Instance.AddUIToStage(this);
        }

        Visible = true;
        this.OnShow();
        formState = State.FORM_STATE_RUNNING;

        // The scale-in, and with it ShowCompleteEvents, happens only for centered forms.
        if (anchorNode != null && smooth)
        {
            FadeIn();
        }
    }

    /// <summary>
    /// The hooks run after base.Dispose, matched to the state: a RUNNING form gets OnPause, OnClose
    /// and OnDispose, while a STOPED form gets only OnDispose. Clearing the Lua references
    /// afterwards makes any later hook call do nothing.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        if ((int)State.FORM_STATE_PAUSED < (int)formState)
            OnPause();

        if ((int)State.FORM_STATE_STOPED < (int)formState)
            OnClose();

        if ((int)State.FORM_STATE_START < (int)formState)
            OnDispose();

        formState = State.FORM_STATE_START;

        luaListener = null;
        luaInit = null;
        luaOnInit = null;
        luaOnShow = null;
        luaOnResume = null;
        luaOnPause = null;
        luaOnClose = null;
        luaOnDispose = null;
    }

    public virtual void Hide()
    {
        // A running form raises eventClose through OnClose below, so it is raised directly only
        // when the form is already stopped or never started.
        if (eventClose != null && (int)formState <= (int)State.FORM_STATE_STOPED) eventClose(this);

        if ((int)State.FORM_STATE_PAUSED < (int)formState)
            OnPause();

        if ((int)State.FORM_STATE_STOPED < (int)formState)
            OnClose();

        formState = State.FORM_STATE_STOPED;
        // The form stays attached and registered with the manager; it is only made invisible.
        this.Visible = false;
    }

    public virtual void Close()
    {
        Close(!IsFullScreen);
    }

    public virtual void Close(bool smooth)
    {
        // A form that is not on stage is disposed directly, without removal or hooks.
        if (Parent == null)
        {
            this.Dispose();
            return;
        }

        // Taking the form out of the manager's lists first lets a closing HUD form show the one
        // beneath it; the node itself is detached below.
        MFUIFormManager.Instance.RemoveUIFromStage(this);

        if ((int)State.FORM_STATE_PAUSED < (int)formState)
            OnPause();

        if ((int)State.FORM_STATE_STOPED < (int)formState)
            OnClose();

        formState = State.FORM_STATE_STOPED;

        // Whether the form is disposed on detach depends on IsDynamic, which the constructor sets
        // to true.
        if (anchorNode != null && smooth)
            Fadeout(IsDynamic);
        else
            RemoveFromParent(IsDynamic);
    }

    public virtual void FadeIn()
    {
        UICompment stage = anchorNode != null ? anchorNode : root;

        // Grows from 0.1 to full size over 0.4 seconds.
        stage.ScaleX = stage.ScaleY = 0.1f;
        ScaleAction scale = new ScaleAction();
        scale.ScaleX = 1;
        scale.ScaleY = 1;
        scale.Duration = 0.4f;
        scale.TransitionsType = 6;
        scale.ActionFinishCallBack = (IActionCompment c) =>
        {
            ShowCompleteEvents.Invoke(new object[0]);
        };

        stage.AddAction(scale);
    }

    public virtual void Fadeout(bool dispose = false)
    {
        // Input stays off during the 0.3 second shrink and comes back in the callback, just before
        // the form is detached.
        Enable = false;
        UICompment stage = anchorNode != null ? anchorNode : root;
        stage.ScaleX = stage.ScaleY = 1;
        ScaleAction scale = new ScaleAction();
        scale.ScaleX = 0.1f;
        scale.ScaleY = 0.1f;
        scale.Duration = 0.3f;
        scale.TransitionsType = 5;
        scale.ActionFinishCallBack = (IActionCompment sender) => {
            Enable = true;
            RemoveFromParent(dispose);
            OnFadeoutEnd();
        };

        stage.AddAction(scale);
    }

    /// <summary>
    /// Empty hook that runs after a fade-out has detached the form; subclasses can override it.
    /// </summary>
    public virtual void OnFadeoutEnd()
    {

    }

    void DoGC()
    {
        System.GC.Collect();
    }

    State _formState;

    private LuaTable luaListener;

    private LuaFunction luaInit;
    private LuaFunction luaOnInit;
    private LuaFunction luaOnShow;
    private LuaFunction luaOnResume;
    private LuaFunction luaOnPause;
    private LuaFunction luaOnClose;
    private LuaFunction luaOnDispose;    

    /// <summary>
    /// Set only by a centered AssignRoot; it is what FadeIn and Fadeout scale when present.
    /// </summary>
    protected UICompment anchorNode;
}
