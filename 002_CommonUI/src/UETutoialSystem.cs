using System.Collections.Generic;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// Runs a tutorial: a list of steps, each pointing at a named control of the form or at a stage
/// rectangle. A step ends when its target is touched; the last one ends the tutorial, which the
/// communicate interface hears of.
/// </summary>
public class UETutoialSystem
{
    public class TutoialData
    {
        public enum DataType
        {
            OBJ,
            GOLBAL,
        }

        public DataType mDataType;
        public bool interceptTouchEvent;
        public string targetName;
        public string tutoialCompmentName;
        public UETutoialRenderLayer.CompmentDirection direction;
        public DisplayStage.TouchType touchType;
        public int offsetX;
        public int offsetY;
        public string tipsContent;
        public float[] tipLocation;
        public int imgDirection;
        public float[] imgLocation;
        public Rectangle2D golbalRect;
    }

    /// <summary>
    /// Told when the tutorial ends.
    /// </summary>
    public interface ICommunicate
    {
        void OnTutoialEnd();
    }

    private static UETutoialSystem sInstance;

    public static UETutoialSystem GetInstance()
    {
        if (sInstance == null)
        {
            sInstance = new UETutoialSystem();
        }
        return sInstance;
    }

    private ICommunicate mCommunicate;
    private List<TutoialData> mSteps = new List<TutoialData>();
    private int mIndex;
    private UICompment mCompmentRoot;
    private UETutoialRenderLayer mLayer;
    private DisplayNode mTarget;

    public void SetCommunicateInterface(ICommunicate communicate)
    {
        mCommunicate = communicate;
    }

    public void BeginTutoial(UICompment root, UICompment compmentRoot, int startIndex, bool masker)
    {
        mCompmentRoot = compmentRoot ?? root;
        mIndex = startIndex;
        mSteps.Clear();
        mLayer = new UETutoialRenderLayer(masker);
        mLayer.Owner = mCompmentRoot;
        MFUI.MFUISystem.AddToAlertLayer(mLayer);
        mLayer.HotArea.OnTouchClick = node => CompleteStep();
    }

    public void InputTutoialOrder(List<TutoialData> steps)
    {
        mSteps = steps ?? new List<TutoialData>();
        ShowStep();
    }

    /// <summary>
    /// Stops the tutorial. The communicate interface hears only of a tutorial whose last step is
    /// done, so one set for the next tutorial before this call stays.
    /// </summary>
    public void EndTutoial()
    {
        if (mLayer == null)
        {
            return;
        }
        ReleaseTarget();
        mLayer.RemoveFromParent(true);
        mLayer = null;
        mSteps = new List<TutoialData>();
    }

    private void ShowStep()
    {
        if (mLayer == null)
        {
            return;
        }
        if (mIndex >= mSteps.Count)
        {
            ICommunicate communicate = mCommunicate;
            mCommunicate = null;
            EndTutoial();
            if (communicate != null)
            {
                communicate.OnTutoialEnd();
            }
            return;
        }
        TutoialData step = mSteps[mIndex];
        Rectangle2D rect = step.golbalRect;
        if (step.mDataType == TutoialData.DataType.OBJ)
        {
            // The named control takes the touch itself; the hot area only frames it.
            mTarget = mCompmentRoot.GetUI(step.targetName);
            if (mTarget != null)
            {
                rect = mTarget.LocalToGlobal(new Rectangle2D(0, 0, mTarget.Bounds.width, mTarget.Bounds.height));
                rect.x += step.offsetX;
                rect.y += step.offsetY;
                mTarget.OnTouchClick += OnTargetClick;
            }
        }
        mLayer.ShowStep(rect ?? new Rectangle2D(), step.tipsContent, step.direction, step.tipLocation, step.interceptTouchEvent);
        mLayer.HotArea.Enable = mTarget == null;
    }

    private void OnTargetClick(DisplayNode sender)
    {
        CompleteStep();
    }

    private void ReleaseTarget()
    {
        if (mTarget != null)
        {
            mTarget.OnTouchClick -= OnTargetClick;
            mTarget = null;
        }
    }

    private void CompleteStep()
    {
        ReleaseTarget();
        mIndex++;
        ShowStep();
    }
}
