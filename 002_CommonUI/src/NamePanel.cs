/*
 * Keeps a unit's overhead HP/MP bars and floating combat text. Once setup assigns a UnitMono,
 * Start colours and orients the bars by the unit's force; every damage, heal or MP change
 * refreshes the bars and restarts a 1.5 second window during which Update follows the unit on
 * screen, after which the HP bar is hidden. Floating labels are taken from PanelHeadTips,
 * positioned and tweened by creatNewNum, then styled by each show method. Battle pause stops the
 * countdown and repositioning.
 */
using UnityEngine;
using System;
using System.Linq;

public class NamePanel : NGUIExtraPanel<NamePanel>
{
    public NGUIExtraControl ctrlHP;
    public UISlider sldHP;
    public UISlider sliMP;
    public float HPHeightOffset = 0.5f;
    public UILabel labTemplate;

    public UISprite sprSldEffect;
    private string greenHp = "sld_hp_1";
    private string redHp = "sld_hp_2";

    /// <summary>
    /// Remaining seconds the HP bar stays shown; starting at the maximum means the panel tracks its
    /// unit for the first 1.5 seconds even before any hit.
    /// </summary>
    private float showTime = 1.5f;
    private float showTimeMax = 1.5f;

    public UIFont ourHurtFont;
    public UIFont enemyHurtFont;
    public UIFont tipsFont;

    public UIFont addHPNum;
    public UIFont addMPNum;

    public UIFont buffUp;
    public UIFont buffDown;
    public UIFont buffTips;
    float disVisiableTime = 0f;

    bool isPause = false;
    UnitMono unitMono;

    public static NamePanel Show()
    {
        return CreateShow(false, "panel_name", true, null, false, false);
    }

    public NamePanel setup(UnitMono unitMono)
    {
        this.unitMono = unitMono;
        return this;
    }

    // Use this for initialization
    void Start()
    {
        labTemplate.gameObject.SetActive(false);
        sldHP.gameObject.SetActive(false);
        if (unitMono == null)
        {
            return;
        }
        var force = unitMono.unit.Force;
        // Force 0 gets the green bar filling left to right, force 1 the red one filling right to
        // left; any other force keeps the prefab's settings.
        if (force == 0)
        {
            sldHP.foregroundWidget.GetComponent<UISprite>().spriteName = greenHp;
            sldHP.fillDirection = UIProgressBar.FillDirection.LeftToRight;
            sliMP.fillDirection = UIProgressBar.FillDirection.LeftToRight;
        }
        else if (force == 1)
        {
            sldHP.foregroundWidget.GetComponent<UISprite>().spriteName = redHp;
            sldHP.fillDirection = UIProgressBar.FillDirection.RightToLeft;
            sliMP.fillDirection = UIProgressBar.FillDirection.RightToLeft;
        }
    }

    void OnEnable()
    {
        SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
    }

    void OnDisable()
    {
        SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
    }

    void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        // The pause flag is taken whether or not isPauseFrame is set.
        this.isPause = isPause;
    }

    // Update is called once per frame
    void Update()
    {
        if (isPause)
        {
            return;
        }
        // Once the window runs out the panel stops following the unit and the HP bar is hidden; a
        // later freshHPMP restarts it.
        if (showTime <= 0)
        {
            if (sldHP.gameObject.activeSelf)
            {
                sldHP.gameObject.SetActive(false);
            }
        }
        else
        {
            freshPosition();
            showTime -= Time.deltaTime;
        }
    }

    private void freshPosition()
    {
        if (unitMono == null || unitMono.tranNameBuff == null)
        {
            return;
        }
        // Inactive units keep their last bar values and panel position.
        if (unitMono.gameObject.activeInHierarchy)
        {
            freshHPMPSlider();
            var v = unitMono.tranNameBuff.position;
            // The offset lifts the bars above the name anchor in world units before conversion to
            // NGUI local coordinates.
            v.y += HPHeightOffset;
            transform.localPosition = Util.GetNGUIPosition(v);
        }
    }

    public void showHurt(int hitPoint, bool isCritical)
    {
        if (hitPoint == 0)
        {
            return;
        }
        showHitHpNum(hitPoint, isCritical);
        freshHPMP();
    }


    private void showHitHpNum(int num, bool isCritical)
    {
        //-显示在战斗信息定点
        UILabel o = creatNewNum(0f, 30f);
        if (o == null)
        {
            return;
        }
        // Positive numbers are damage and negative ones healing, so -25 shows as +25 in the heal
        // font.
        if (num > 0)
        {
            if (unitMono.unit.Force == 0)
            {
                o.bitmapFont = ourHurtFont;
            }
            else
            {
                o.bitmapFont = enemyHurtFont;
            }
            o.fontSize = 28;
            o.text = "-" + num;
        }
        else
        {
            o.bitmapFont = addHPNum;
            o.fontSize = 27;
            o.text = "+" + -num;
        }
        // creatNewNum already started the tweens; the scale tween is reset and replayed so its new
        // target, 2 for critical hits and 1.5 otherwise, takes effect.
        TweenScale tweenHurt = o.gameObject.GetComponent<TweenScale>();
        
        if (isCritical)
        {
            tweenHurt.to = new Vector3(2, 2, 1);
        }
        else
        {
            tweenHurt.to = new Vector3(1.5f, 1.5f, 1);
        }
        
        o.gameObject.SetActive(true);
        tweenHurt.ResetToBeginning(); 
        tweenHurt.PlayForward();
    }

    private UILabel creatNewNum(float fromX = 0f, float fromY = 0f, float time = 1, bool isSynic = true, float offsetY = 100, float delay = .3f)
    {
        // The duration argument is overridden, so every label fades and rises over 0.5 seconds.
        time = .5f;
        if (labTemplate == null)
        {
            return null;
        }
        //-显示在战斗信息定点
        var o = PanelHeadTips.Instance.ApplyLabel();
        o.transform.parent = labTemplate.transform.parent;

        Vector3 from = new Vector3(fromX, fromY, 0);
        Util.NormalizeClonePosition(o.transform, labTemplate.transform, false);

        // When not synced, the label moves to the panel's parent and its start point adds the
        // template parent's and the panel's local offsets, so it appears where the panel is but
        // does not follow it afterwards.
        if (!isSynic)
        {
            from += labTemplate.transform.parent.localPosition;
            o.transform.parent = transform.parent;
            from.x +=  transform.localPosition.x;
            from.y += transform.localPosition.y;
        }
        
        // The label must carry at least two TweenAlpha and two TweenPosition components; the
        // second of each is timed here and the first position tween holds the label at the start
        // point.
        TweenAlpha[] alphas = o.gameObject.GetComponents<TweenAlpha>();
        alphas[1].duration = time;
        alphas[1].delay = delay;

        TweenPosition[] poss = o.gameObject.GetComponents<TweenPosition>();
        poss[0].from = poss[0].to = poss[1].from = poss[1].to = from;
        // With fromY 30 and the default offsetY 100 the label rises from (0, 30) to (0, 130) after
        // a 0.3 second delay.
        poss[1].to.y += offsetY;
        poss[1].duration = time;
        poss[1].delay = delay;
        UITweener[] ui = o.GetComponents<UITweener>();
        // Every tweener, including ones not set up above, is restarted from its beginning.
        for (int i = 0; i < ui.Length; i++)
        {
            if (ui[i] != null)
            {
                ui[i].ResetToBeginning();
                ui[i].PlayForward();
            }
        }
        return o;
    }

    public void freshHPMP()
    {
        freshHPMPSlider();
        showSld();
    }

    private void freshHPMPSlider()
    {
        var hp = unitMono.XUnitDimic.HPPercent;
        var mp = unitMono.XUnitDimic.MPercent;
        // The effect sprite shows only while HP is under a third.
        sprSldEffect.gameObject.SetActive(hp < 0.33f);
        sldHP.value = hp;
        sliMP.value = mp;
    }

    private void showSld()
    {
        // Restarting the window also lets Update resume repositioning the panel.
        showTime = showTimeMax;
        sldHP.gameObject.SetActive(true);
    }

    public void showAddHP(int num)
    {
        if (Util.BattleMgr.isShowLog)
        {
            Debuger.Log("stage HP=" + num);
        }
        if (num == 0)
        {
            return;
        }
        freshHPMP();
        UILabel o = creatNewNum(0f, 40f, 1, false);
        if (o == null)
        {
            return;
        }
        // Here negative numbers are damage, and ToString keeps the minus sign, so -30 shows as -30
        // in the force's hurt font.
        if (num < 0)
        {
            if (unitMono.unit.Force == 0)
            {
                o.bitmapFont = ourHurtFont;
            }
            else
            {
                o.bitmapFont = enemyHurtFont;
            }
            o.fontSize = 28;
            o.text = num.ToString();
        }
        else
        {
            o.bitmapFont = addHPNum;
            o.fontSize = 27;
            o.text = "+" + num;
        }
        TweenScale tweenHurt = o.gameObject.GetComponent<TweenScale>();
        // Sets the scale tween's target to 1; the tween was already started by creatNewNum.
        tweenHurt.to = new Vector3(1f, 1f, 1);
    }

    public void showAddMP(int num)
    {
        if (Util.BattleMgr.isShowLog)
        {
            Debuger.Log("stage MP=" + num);
        }
        if (num == 0)
        {
            if (Util.BattleMgr.isShowLog)
            {
                Debuger.Log("showAddMP num=" + num);
            }
            return;
        }
        // The label is requested before the bars are refreshed, so a missing template also skips
        // the refresh.
        UILabel o = creatNewNum(0, 0, 1, false);
        if (o == null)
        {
            return;
        }

        freshHPMP();

        o.bitmapFont = addMPNum;
        o.fontSize = 27;
        // Negative values keep their own minus sign from ToString.
        if (num > 0)
        {
            o.text = "+" + num.ToString();
        }
        else
        {
            o.text = num.ToString();
        }
    }

    public void showTips(string tips)//好运当头
    {
        // Errors from label creation or styling are logged instead of thrown; the buff methods
        // below follow the same pattern with their own font and size.
        try
        {
            if (Util.BattleMgr.isShowLog)
            {
                Debuger.Log("showTips=" + tips);
            }
            UILabel o = creatNewNum(0f, 30f);
            if (o == null)
            {
                return;
            }

            o.bitmapFont = tipsFont;
            o.fontSize = 30;
            o.text = tips;
        }
        catch(Exception e)
        {
            Debuger.LogError (e);
        }
    }

    public void showBuffUp(string tips)
    {
        try
        {
            if (Util.BattleMgr.isShowLog)
            {
                Debuger.Log("showTips=" + tips);
            }
            UILabel o = creatNewNum(0f, 30f);
            if (o == null)
            {
                return;
            }

            o.bitmapFont = buffUp;
            o.fontSize = 24;
            o.text = tips;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }
    public void showBuffDown(string tips)
    {
        try
        {
            if (Util.BattleMgr.isShowLog)
            {
                Debuger.Log("showTips=" + tips);
            }
            UILabel o = creatNewNum(0f, 30f);
            if (o == null)
            {
                return;
            }

            o.bitmapFont = buffDown;
            o.fontSize =24;
            o.text = tips;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }
    public void showBuffTips(string tips)
    {
        try
        {
            if (Util.BattleMgr.isShowLog)
            {
                Debuger.Log("showTips=" + tips);
            }
            UILabel o = creatNewNum(0f, 30f);
            if (o == null)
            {
                return;
            }

            o.bitmapFont = buffTips;
            o.fontSize = 30;
            o.text = tips;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }
}
