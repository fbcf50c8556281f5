// Stand-in for the CommonUI framework: timed actions (move, scale, rotate, progress, delay)
// that nodes run each frame.
using System;
using System.Collections.Generic;
using CommonUI.Node;

namespace CommonUI.Action
{
    // What an action can change on its node.
    public interface IActionCompment
    {
        float X { get; set; }
        float Y { get; set; }
        float ScaleX { get; set; }
        float ScaleY { get; set; }
        float RotateAngle { get; set; }
    }

    // Easing kinds, as the TransitionsType numbers.
    public static class ActionTransitionEnum
    {
        public const int None = 0;
        public const int EaseIn = 1;
        public const int EaseOut = 2;
    }

    public static class Transitions
    {
        // Maps linear progress t (0..1) through the easing kind.
        public static float Ease(int type, float t)
        {
            switch (type)
            {
                case ActionTransitionEnum.None:
                    return t;
                case ActionTransitionEnum.EaseIn:
                    return t * t;
                case ActionTransitionEnum.EaseOut:
                    return t * (2 - t);
                default:
                    return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
            }
        }
    }

    public class ActionBase
    {
        public delegate void ActionFinishHandler(IActionCompment sender);

        public ActionFinishHandler ActionFinishCallBack;
        public float Duration;
        public int TransitionsType;

        protected float mPassTime;

        public virtual void onStart(IActionCompment target)
        {
            mPassTime = 0;
        }

        public virtual void onUpdate(IActionCompment target, float deltaTime)
        {
            mPassTime += deltaTime;
        }

        public virtual void onStop(IActionCompment target, bool finished)
        {
            if (finished && ActionFinishCallBack != null)
            {
                ActionFinishCallBack(target);
            }
        }

        public virtual bool IsEnd()
        {
            return mPassTime >= Duration;
        }

        public virtual string GetActionType()
        {
            return "ActionBase";
        }

        // Eased progress of the action, 0..1.
        protected float Progress
        {
            get { return Transitions.Ease(TransitionsType, Duration <= 0 ? 1 : System.Math.Min(1, mPassTime / Duration)); }
        }
    }

    public class DelayAction : ActionBase
    {
        public static readonly string ACTIONTYPE = "DelayAction";

        public override string GetActionType()
        {
            return ACTIONTYPE;
        }
    }

    public class MoveAction : ActionBase
    {
        public static readonly string ACTIONTYPE = "MoveAction";
        public float TargetX;
        public float TargetY;
        protected float mStartX;
        protected float mStartY;

        public override void onStart(IActionCompment target)
        {
            base.onStart(target);
            mStartX = target.X;
            mStartY = target.Y;
        }

        public override void onUpdate(IActionCompment target, float deltaTime)
        {
            base.onUpdate(target, deltaTime);
            float p = Progress;
            target.X = mStartX + (TargetX - mStartX) * p;
            target.Y = mStartY + (TargetY - mStartY) * p;
        }

        public override string GetActionType()
        {
            return ACTIONTYPE;
        }
    }

    // Moves only along x, leaving y alone.
    public class MoveActionEx : MoveAction
    {
        public override void onUpdate(IActionCompment target, float deltaTime)
        {
            mPassTime += deltaTime;
            target.X = mStartX + (TargetX - mStartX) * Progress;
        }
    }

    // Moves to the target and back, over and over; it never ends by itself.
    public class MoveRoundAction : MoveAction
    {
        public new static readonly string ACTIONTYPE = "MoveRoundAction";

        public static class ELEMENT_TRANSITION_ROUND
        {
            public const int EASE_IN_OUT = 3;
        }

        public override void onUpdate(IActionCompment target, float deltaTime)
        {
            mPassTime += deltaTime;
            float d = Duration <= 0 ? 1 : Duration;
            float phase = (mPassTime % (2 * d)) / d;
            float t = Transitions.Ease(TransitionsType, phase <= 1 ? phase : 2 - phase);
            target.X = mStartX + (TargetX - mStartX) * t;
            target.Y = mStartY + (TargetY - mStartY) * t;
        }

        public override bool IsEnd()
        {
            return false;
        }

        public override string GetActionType()
        {
            return ACTIONTYPE;
        }
    }

    public class ScaleAction : ActionBase
    {
        public static readonly string ACTIONTYPE = "ScaleAction";
        public float ScaleX = 1;
        public float ScaleY = 1;
        protected float mStartX;
        protected float mStartY;

        public override void onStart(IActionCompment target)
        {
            base.onStart(target);
            mStartX = target.ScaleX;
            mStartY = target.ScaleY;
        }

        public override void onUpdate(IActionCompment target, float deltaTime)
        {
            base.onUpdate(target, deltaTime);
            float p = Progress;
            target.ScaleX = mStartX + (ScaleX - mStartX) * p;
            target.ScaleY = mStartY + (ScaleY - mStartY) * p;
        }

        public override string GetActionType()
        {
            return ACTIONTYPE;
        }
    }

    // Scales about the node's centre: the position moves to keep the centre in place.
    public class ScaleActionEx : ScaleAction
    {
        public new static readonly string ACTIONTYPE = "ScaleActionEx";

        public override void onUpdate(IActionCompment target, float deltaTime)
        {
            DisplayNode node = target as DisplayNode;
            float oldX = target.ScaleX;
            float oldY = target.ScaleY;
            base.onUpdate(target, deltaTime);
            if (node != null)
            {
                target.X -= node.Bounds.width * (target.ScaleX - oldX) / 2;
                target.Y -= node.Bounds.height * (target.ScaleY - oldY) / 2;
            }
        }

        public override string GetActionType()
        {
            return ACTIONTYPE;
        }
    }

    public class RotateAction : ActionBase
    {
        public static readonly string ACTIONTYPE = "RotateAction";
        public float Rotate;
        public int mRepeatTimes;
        private float mStart;

        public int RepeatTimes
        {
            get { return mRepeatTimes; }
            set { mRepeatTimes = value; }
        }

        public override void onStart(IActionCompment target)
        {
            base.onStart(target);
            mStart = target.RotateAngle;
        }

        public override void onUpdate(IActionCompment target, float deltaTime)
        {
            base.onUpdate(target, deltaTime);
            float d = Duration <= 0 ? 1 : Duration;
            float t = Transitions.Ease(TransitionsType, (mPassTime % d) / d);
            target.RotateAngle = mStart + Rotate * t;
        }

        // Repeats RepeatTimes more times; a negative count repeats for ever.
        public override bool IsEnd()
        {
            return mRepeatTimes >= 0 && mPassTime >= Duration * (mRepeatTimes + 1);
        }

        public override string GetActionType()
        {
            return ACTIONTYPE;
        }
    }

    // Moves a gauge's percent from StartPercent to TargetPercent.
    public class ProgressAction : ActionBase
    {
        public static readonly string ACTIONTYPE = "ProgressAction";
        public float StartPercent;
        public float TargetPercent;
        public bool ShowText;

        public override void onUpdate(IActionCompment target, float deltaTime)
        {
            base.onUpdate(target, deltaTime);
            CommonUI.UI.UIGauge gauge = target as CommonUI.UI.UIGauge;
            if (gauge != null)
            {
                gauge.Percent = StartPercent + (TargetPercent - StartPercent) * Progress;
                gauge.ShowText = ShowText;
            }
        }

        public override string GetActionType()
        {
            return ACTIONTYPE;
        }
    }

    // A node that runs actions each frame.
    public class ActionNode : DisplayNode, IActionCompment
    {
        private List<ActionBase> mActions = new List<ActionBase>();

        public float RotateAngle { get; set; }

        public ActionNode() : this(null)
        {
        }

        public ActionNode(string name) : base(name)
        {
        }

        float IActionCompment.X { get { return X; } set { X = value; } }
        float IActionCompment.Y { get { return Y; } set { Y = value; } }
        float IActionCompment.ScaleX { get { return ScaleX; } set { ScaleX = value; } }
        float IActionCompment.ScaleY { get { return ScaleY; } set { ScaleY = value; } }

        public void AddAction(ActionBase action)
        {
            if (action == null)
            {
                return;
            }
            mActions.Add(action);
            action.onStart(this);
        }

        // A clone runs no actions.
        protected override void CloneFields(DisplayNode source)
        {
            mActions = new List<ActionBase>();
            base.CloneFields(source);
        }

        protected override void Update(float deltaTime)
        {
            base.Update(deltaTime);
            foreach (ActionBase action in mActions.ToArray())
            {
                action.onUpdate(this, deltaTime);
                if (action.IsEnd() && mActions.Remove(action))
                {
                    action.onStop(this, true);
                }
            }
        }
    }
}
