/*
 * Drives a unit's legacy Animation component: it plays idle, run, hurt, win, death, single actions
 * and queued action lists, sets playback speed, shows trail child objects while actions play, and
 * fades dead units out. Awake finds the Animation component. Start hides the trail objects,
 * subscribes to SignalSlot events and starts run or idle from the unit's action status; OnDestroy
 * unsubscribes. The fields isLock, normalSpeed and isFeaturePauseFrame decide whether the pause
 * and recover calls take effect, and the feature and battle-pause events go through that same
 * path. isActive blocks most playback; PlayDead clears it and OnRebirth sets it again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using XSGameDefine;
using CommonAI.Zone;
using CommonAI.Zone.Helper;

//  角色动画管理脚本

public class AnimaterMono : MonoBehaviour
{
    #region Constant Fields

    /// <summary>
    /// Child transforms with exactly this name are the trails collected in Start; they are hidden
    /// at once and shown only while an action plays.
    /// </summary>
    public const string tailName = "tuowei";
    /// <summary>
    /// Children with this name are hidden in Start but not added to tailList, so ShowOrHideTail
    /// never shows them again.
    /// </summary>
    public const string PtailName = "p_tuowei";

    #endregion Constant Fields

    #region Private Fields

    /// <summary>
    /// Set in Start when at least one tuowei child exists; while it is false, ShowOrHideTail does
    /// nothing.
    /// </summary>
    private bool isHasTail = false; // 当前角色是否有帧挂点尾迹
    private Animation animater;
    private List<Transform> tailList = new List<Transform>();
    /// <summary>
    /// While true, PlayHurt returns early and RecoverNormalSpeed leaves every clip at zero speed;
    /// PlayWin and PlayDead clear it.
    /// </summary>
    private bool isLock = false;
    /// <summary>
    /// Cleared by PlayDead; while false, PlayCrossFade, PlayHurt and PlayQueueAction play nothing.
    /// OnRebirth sets it again.
    /// </summary>
    private bool isActive = true;
    /// <summary>
    /// Speed that RecoverNormalSpeed restores; ChangeSpeed applies it only to the normal skill
    /// clip.
    /// </summary>
    private float normalSpeed = 1.0f;
    private float lastSpeed = 1.0f;
    private float curSpeed = 1.0f;
    /// <summary>
    /// Set by PlaySignalAction or PlayQueueAction; if either runs before Start, Start keeps that
    /// action instead of starting idle or run.
    /// </summary>
    private bool isAlreadyPlayAction = false;
    /// <summary>
    /// True while another unit's feature has paused this unit, so battle-pause events are ignored
    /// and cannot resume it early.
    /// </summary>
    private bool isFeaturePauseFrame = false;
    /// <summary>
    /// The only clip that ChangeSpeed gives a nonzero speed other than 1.
    /// </summary>
    private string normalSkillActionname = "f_attack01";    // 普通技动画名称

    #endregion Private Fields

    #region Fields

    /// <summary>
    /// Chooses CrossFade and CrossFadeQueued over Play and PlayQueued in every playback path.
    /// </summary>
    private bool isCrossFade = true;

    /// <summary>
    /// When null, the unit counts as non-battle: the SignalSlot handlers return early and Start
    /// picks neither run nor idle.
    /// </summary>
    public UnitMono unitMono;

    #endregion Fields

    #region Public Properties

    private bool mIsBattleUnit { get { return unitMono != null; } }

    #endregion Public Properties

    //--------------Public Method  ---------------//

    #region Public Methods

    /// <summary>
    /// 锁，在锁定状态时除了ｈｕｒｔ为正常播放，其余的动作不受影响
    /// </summary>
    /// <param name="isLock"></param>
    public void buffLock(bool isLock)
    {
        // The flag is stored before the speed changes so that RecoverNormalSpeed sees the new
        // value; unlocking with the flag still true would keep the speed at zero.
        this.isLock = isLock;
        // 锁定动画后停止播放当前动画，解除锁后立即重新播放。
        if (isLock)
        {
            PauseSpeed();
        }
        else
        {
            RecoverNormalSpeed();
        }
    }

    public void PauseSpeed()
    {
        ChangeSpeed(0);
    }

    //  恢复动画播放速度
    public void RecoverNormalSpeed()
    {
        // Locked units stay paused even when a feature or battle pause ends; only buffLock(false),
        // PlayWin or PlayDead clear the lock first.
        if (isLock)
        {
            return;
        }
        ChangeSpeed(normalSpeed);
    }
    //  改变动画播放速度
    public void ChangeNormalSpeed(float speed)
    {
        // Bypasses the isLock check, so it also restarts a locked unit.
        normalSpeed = speed;
        ChangeSpeed(normalSpeed);
    }
    //  改变动画播放速度
    private void ChangeSpeed(float speed)
    {
        // Speed 0 pauses every clip; any other value goes only to f_attack01, and the other clips
        // are reset to 1. Example: ChangeSpeed(1.5) gives f_attack01 1.5 and f_idle 1.
        foreach (AnimationState aniState in animater)
        {
            if (speed == 0 || IsNormalSkillName(aniState.name))
            {
                aniState.speed = speed;
            }
            else
            {
                aniState.speed = 1;
            }
        }
    }
    private bool IsNormalSkillName(string name)
    {
        if (name == normalSkillActionname)
        {
            return true;
        }
        return false;
    }
    public void OnRebirth()
    {
        // Undoes PlayDead's deactivation, then starts idle with a 0.3 s blend only if nothing is
        // playing.
        isActive = true;
        if (!animater.isPlaying)
        {
            PlayIdle(0.3f);
        }
    }

    #endregion Public Methods

    //------------- Unity Steps  ---------------//

    #region Unity steps

    void Awake()
    {
        // Uses the Animation on this object if there is one; otherwise it searches the children
        // and logs an error even when the search succeeds.
        if (GetComponent<Animation>() == null)
        {
            animater = GetComponentInChildren<Animation>();
            Debuger.LogError("战斗单位缺少动画组件 animation .");
        }
        else
        {
            animater = GetComponent<Animation>();
        }
    }

    void Start()
    {
        Transform[] transChildList = this.GetComponentsInChildren<Transform>();
        foreach (Transform trans in transChildList)
        {
            if (trans.name == tailName)
            {
                isHasTail = true;
                trans.gameObject.SetActive(false);
                tailList.Add(trans);
            }
            if (trans.name == PtailName)
            {
                trans.gameObject.SetActive(false);
            }
        }

        // These subscriptions to static events are removed in OnDestroy.
        ListenEvent();
        if (!isAlreadyPlayAction)
        {
            // Applies normalSpeed to the clip states before the first clip starts.
            RecoverNormalSpeed();
            if (mIsBattleUnit)
            {
                //干扰状态执行idle动作,强制playrun
                UnitActionStatus UnitActionStatus = unitMono.unit.actionStatus;
                // A moving unit starts in run; any other status starts in idle.
                if (UnitActionStatus == UnitActionStatus.Move)
                {
                    PlayRun();
                }
                else
                {
                    PlayIdle();
                }
            }
        }
    }

    void OnDestroy()
    {
        UnListenEvent();
    }

    #endregion Unity steps

    //-------------- Method  ---------------//

    #region Public Methods

    public void PlayIdle(float crossFadeTime = 0.3f, string clipName = "f_idle")
    {
        // Loop mode makes PlayCrossFade drop isAfterIdle, so no idle is queued behind it.
        PlayCrossFade(clipName, WrapMode.Loop, crossFadeTime);
    }

    public void PlayRun(float crossFadeTime = 0, string clipName = "f_run")
    {
        PlayCrossFade(clipName, WrapMode.Loop, crossFadeTime);
    }

    public void PlayHurt(float crossFadeTime = 0, string clipName = "f_hurt")
    {
        if (isLock)
        {

            return;
        }
        if (!isActive)
        {
            return;
        }

        // Stops every clip first so that hurt starts fresh; then it plays once and idle is queued
        // after it.
        animater.Stop();
        PlayCrossFade(clipName, WrapMode.Once, crossFadeTime, true);
    }

    public void PlayWin(float crossFadeTime = 0, string clipName = "f_win")
    {
        AnimationState aniState = animater[clipName];
        // The clip is checked before the lock is cleared, so a missing win clip leaves the lock
        // and speed unchanged.
        if (aniState == null)
        {
            Debuger.LogError(animater.name + " don't contain clip by actionNmae= " + clipName);
            return;
        }
        // Clears the lock and restores speed so the win loop plays even on a locked unit.
        isLock = false;
        RecoverNormalSpeed();
        // 后面加了强制storyidle，medialeader播胜利动作后增加了个动作会导致完全播不到胜利动作，需要拖到sotryidle,故时间要大于4
        PlayCrossFade(clipName, WrapMode.Loop, crossFadeTime);
        // After 4 seconds iTween sends OnPlayWinOver to this object, which switches to idle.
        iTween.TimeTo(this.gameObject, iTween.Hash("time", 4f, "oncomplete", "OnPlayWinOver"));
        
    }

    void OnPlayWinOver()
    {
        this.PlayIdle();
    }

    public void PlaySignalAction(String clipName, float crossFadeTime = 0f)
    {
        // Marks that an action has been chosen, so Start will not replace it.
        isAlreadyPlayAction = true;
        ShowOrHideTail(true);
        PlayCrossFade(clipName, WrapMode.Once, crossFadeTime, true);
        // The tail is hidden again after exactly one clip length, or at once if the clip is
        // missing; the clip is read from animater.
        AnimationState signalState = animater[clipName];
        base.Invoke("AnimCB",
            signalState != null ? signalState.clip.length : 0f);
    }

    /// <summary>
    /// 播放动作队列
    /// </summary>
    /// <param name="ActionQueue">动作列表或动作队列</param>
    /// <param name="crossFadeTime">淡出时间</param>
    public void PlayQueueAction(List<UnitActionData> ActionQueue, float crossFadeTime = 0)
    {
        try
        {
            if (!isActive)
            {
                Debuger.LogWarning("animater isActive is false .");
                return;
            }

            isAlreadyPlayAction = true;
            // Sent to this object and its children; objects without a ShowSkinnedMesh receiver do
            // not cause an error.
            gameObject.BroadcastMessage("ShowSkinnedMesh", SendMessageOptions.DontRequireReceiver);

            int clipCount = ActionQueue.Count;

            if (clipCount > 0)  ////进入攻击动作时或进入hurt动作状态时，处理动作
            {
                if (isCrossFade)
                {
                    // Only later entries are checked with GetClip and skipped when missing.
                    animater.CrossFade(ActionQueue[0].ActionName, crossFadeTime);
                }
                else
                {
                    animater.Play(ActionQueue[0].ActionName);
                }

                // Entries from index 1 onward are queued behind the first, so they play in list
                // order.
                for (int i = 1; i < clipCount; i++)
                {
                    if (animater.GetClip(ActionQueue[i].ActionName) == null)
                    {
                        Debuger.LogError(string.Format("{0}不存在播放技能动作{1}" ,base.name, ActionQueue[i].ActionName));
                        continue;
                    }
                    if (isCrossFade)
                    {
                        animater.CrossFadeQueued(ActionQueue[i].ActionName, crossFadeTime);
                    }
                    else
                    {
                        animater.PlayQueued(ActionQueue[i].ActionName);
                    }
                }

                //默认showtail,一旦切换idle,关闭tail
                if (isHasTail)
                {
                    // The trails appear for the whole queue; AnimCB hides them after the combined
                    // clip length.
                    ShowOrHideTail(true);
                    // Tail hide time is the sum of all clip lengths; e.g. clips of 0.8s and 1.2s
                    // hide the tail after 2.0s. A missing clip in the queue adds no time.
                    float Delta = 0;
                    for (int i = 0; i < clipCount; i++)
                    {
                        AnimationState queuedState = animater[ActionQueue[i].ActionName];
                        if (queuedState != null)
                        {
                            Delta += queuedState.clip.length;
                        }
                    }
                    base.Invoke("AnimCB", Delta);
                }
            }

            // This also runs for an empty list, which just queues idle behind whatever is playing.
            if (isCrossFade)
            {
                animater.CrossFadeQueued("f_idle", crossFadeTime);
            }
            else
            {
                animater.PlayQueued("f_idle");  //PlayIdle 
            }

        }
        catch (Exception e)
        {
            // Any exception in building the queue, such as a null list, is logged here instead of
            // propagating.
            Debuger.LogError(string.Format("{0} playAction error = {1} .", this.name, e.ToString()));
        }
    }

    private void AnimCB()
    {
        ShowOrHideTail(false);
    }

    private void ShowOrHideTail(bool isShow)
    {
        // Units without tuowei children skip this; tailList is empty for them anyway.
        if (!isHasTail)
        {
            return;
        }

        foreach (var item in tailList)
        {
            item.gameObject.SetActive(isShow);
        }
    }
    /// <summary>
    /// 播放动画接口
    /// </summary>
    /// <param name="clipName">动画片段名</param>
    /// <param name="wrapMode">循环方式</param>
    /// <param name="crossFadeTime">淡出时间</param>
    /// <param name="isAfterIdle">是否动画播放后接通常IDLE动画</param>
    public void PlayCrossFade(string clipName, WrapMode wrapMode = WrapMode.Once,
        float crossFadeTime = 0, bool isAfterIdle = false)
    {
        if (string.IsNullOrEmpty(clipName))
        {
            Debuger.LogWarning("action clipName is null . ");
            return;
        }

        if (!isActive)
        {
            Debuger.LogWarning("animater isActive is false " + clipName);
            return;
        }

        // Sent before the clip lookup, so it is sent even when the clip turns out to be missing.
        gameObject.BroadcastMessage("ShowSkinnedMesh", SendMessageOptions.DontRequireReceiver);
        AnimationState actionState = animater[clipName];
        if (actionState == null)
        {
            Debuger.LogError(animater.name + " don't contain clip by actionNmae= " + clipName);
            return;
        }
        // The wrap mode is set on the shared clip state, so it persists for later plays of the
        // same clip.
        actionState.wrapMode = wrapMode;
        // A looping clip never finishes, so a queued idle would never start; the flag is dropped.
        if (wrapMode == WrapMode.Loop)
        {
            isAfterIdle = false;
        }

        if (isCrossFade)
        {
            animater.CrossFade(clipName, crossFadeTime);
            if (isAfterIdle)
            {
                animater.CrossFadeQueued("f_idle", crossFadeTime);  //PlayIdle
            }
        }
        else
        {
            animater.Play(clipName);
            if (isAfterIdle)
            {
                animater.PlayQueued("f_idle");  //PlayIdle
            }
        }
        return;
    }

    public void PlayDead(bool isRealDead = true, float crossFadeTime = 0, string clipName = "f_dead")
    {
        // Deactivates the unit first, so later play requests are ignored until OnRebirth.
        isActive = false;
        isLock = false;
        RecoverNormalSpeed();

        float actionTime = 1.5f;
        AnimationState actionState = animater[clipName];
        if (actionState != null)
        {
            // The fade delay is the death clip's length, or 0 when the clip is missing, so the
            // fade then starts at once.
            actionTime = actionState.clip.length;
            // StopAll stops every other clip, including queued ones.
            animater.Play(clipName, PlayMode.StopAll);
        }
        else
        {
            actionTime = 0;
            Debuger.LogError("there is no dead animation clipName =" + clipName);
        }

        // When isRealDead is false, the unit stays in its death pose with no fade.
        if (!isRealDead)
        {
            return;
        }

        // Alpha runs from 255 to 0, linearly, over 1 second after actionTime. Example: with a 2 s
        // death clip, the fade runs from 2 s to 3 s.
        Color fromColor = new Color32(255, 255, 255, 255);
        Color toColor = new Color32(255, 255, 255, 0);
        //开始慢慢消失
        iTween.ValueTo(this.gameObject, iTween.Hash("from", fromColor,
            "to", toColor, "Time", 1f, "delay", actionTime, "easeType", iTween.EaseType.linear
            , "onstart", "AlphaStart", "onupdate", "AlphaUpdate", "oncomplete", "AlphaEnd"));
    }

    void AlphaStart()
    {
        // When the fade begins, the unit's foot effect is cleared, if there is a battle unit.
        if (unitMono.IsNotNull())
        {
            unitMono.ClearFootEffect(0);
        }
    }

    public void Rebirth()
    {

    }
    #endregion Public Methods

    //-------------- Method  ---------------//

    #region Private Methods

    private void ListenEvent()
    {
        // The events are static, so each handler must be removed in OnDestroy or it keeps being
        // called after this component is destroyed.
        SignalSlot.FeatureStart += FeatureStart;
        SignalSlot.FeatureOver += FeatureOver;
        SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
    }

    private void UnListenEvent()
    {
        SignalSlot.FeatureStart -= FeatureStart;
        SignalSlot.FeatureOver -= FeatureOver;
        SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
    }

    private void FeatureStart(int ID)
    {
        if (!mIsBattleUnit)
        {
            return;
        }

        // The unit whose feature started keeps normal speed and moves to layer 10; other units
        // that are not in a feature pause and go to layer 0.
        if (ID == unitMono.XUnitDimic.ID)
        {
            RecoverNormalSpeed();
            Util.setLayer(gameObject.transform, 10, false);//设置动画为穿透Line层
        }
        else
        {
            if (!unitMono.XUnitDimic.IsInFeature)
            {
                // Set before PauseSpeed so that battle-pause events cannot resume this unit while
                // the feature runs.
                isFeaturePauseFrame = true;
                PauseSpeed();
                Util.setLayer(gameObject.transform, 0, false);//设置动画为遮挡Line层
            }
        }
    }

    private void FeatureOver()
    {
        if (!mIsBattleUnit)
        {
            return;
        }
        // Every battle unit runs this, including the one that owned the feature.
        isFeaturePauseFrame = false;
        RecoverNormalSpeed();
        Util.setLayer(gameObject.transform, 0, false);//设置动画为遮挡Line层
    }

    private void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        if (!mIsBattleUnit)
        {
            return;
        }

        // Only frame pauses count, and only when no feature pause is active.
        if (isPauseFrame && !isFeaturePauseFrame)
        {
            if (isPause)
            {
                PauseSpeed();
            }
            else
            {
                RecoverNormalSpeed();
            }
        }
    }

    #endregion Private Methods
}
