using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// The tutorial's overlay on the alert layer: covers the stage (when the step takes all touches),
/// frames the step's target with a hot area that takes its touch, and shows the tip text with a
/// pointer on the given side.
/// </summary>
public class UETutoialRenderLayer : UECanvas
{
    public enum CompmentDirection
    {
        LEFT,
        RIGHT,
        UP,
        DOWN,
    }

    public const string HOT_AREA_NAME = "tutoial_hot_area";
    public const string TIP_NAME = "tutoial_tip";

    public readonly UECanvas HotArea = new UECanvas();
    public readonly UELabel Tip = new UELabel();
    public CompmentDirection Direction;
    /// <summary>The form the tutorial points into.</summary>
    public DisplayNode Owner;

    public UETutoialRenderLayer(bool masker)
    {
        Name = "tutoial_layer";
        X = -MFUI.UIStage.Instance.StageOffsetX;
        Y = -MFUI.UIStage.Instance.StageOffsetY;
        setSize(MFUI.UIStage.SCREEN_WIDTH + MFUI.UIStage.Instance.StageOffsetX * 2, MFUI.UIStage.SCREEN_HEIGHT + MFUI.UIStage.Instance.StageOffsetY * 2);
        Layout = new CommonUI.Layout.UILayout();
        // A dark mask, or a clear cover.
        Layout.Color = masker ? 200u : 0u;
        HotArea.Name = HOT_AREA_NAME;
        Tip.Name = TIP_NAME;
        AddChild(HotArea);
        AddChild(Tip);
    }

    /// <summary>
    /// The tutorial ends, unheard of, with its form (a new login disposes every form).
    /// </summary>
    protected override void Update(float deltaTime)
    {
        base.Update(deltaTime);
        if (Owner != null && Owner.IsDispose)
        {
            UETutoialSystem.GetInstance().SetCommunicateInterface(null);
            UETutoialSystem.GetInstance().EndTutoial();
        }
    }

    /// <summary>
    /// Frames a global rectangle and puts the tip beside it on the direction's side, or at
    /// tipLocation (global) when given.
    /// </summary>
    public void ShowStep(Rectangle2D globalRect, string tip, CompmentDirection direction, float[] tipLocation, bool interceptTouch)
    {
        Direction = direction;
        // Touches outside the hot area stop here only when the step takes all touches.
        TouchStopHere = interceptTouch;
        Enable = interceptTouch;
        Rectangle2D local = GlobalToLocal(globalRect);
        HotArea.SetLocation(local.x, local.y);
        HotArea.setSize(local.width, local.height);
        Tip.Text = tip ?? string.Empty;
        Tip.setSize(Tip.Text.Length * Tip.FontSize, Tip.FontSize + 4);
        if (tipLocation != null && tipLocation.Length > 1 && (tipLocation[0] != 0 || tipLocation[1] != 0))
        {
            Point2D p = GlobalToLocal(new Point2D(tipLocation[0], tipLocation[1]));
            Tip.SetLocation(p.x, p.y);
            return;
        }
        switch (direction)
        {
            case CompmentDirection.LEFT:
                Tip.SetLocation(local.x - Tip.Width, local.y);
                break;
            case CompmentDirection.RIGHT:
                Tip.SetLocation(local.x + local.width, local.y);
                break;
            case CompmentDirection.UP:
                Tip.SetLocation(local.x, local.y - Tip.Height);
                break;
            default:
                Tip.SetLocation(local.x, local.y + local.height);
                break;
        }
    }
}
