/*
 * In-battle debug controls: two buttons top up max MP for one side, two toggles switch the battle
 * manager's drawing of attacks and body sizes, and the back button hides PanelUnitControl and
 * shows the battle result.
 */
using UnityEngine;
using XSanguoClient.Battle;

public class PanelRuntimeControl : NGUIExtraPanel<PanelRuntimeControl>
{

    public NGUIExtraButton btnOurAddMP;
    public NGUIExtraButton btnEnemyAddMP;
    public NGUIExtraButton btnBack;

    public UIToggle togAttack;
    public UIToggle togBodySize;

    public static PanelRuntimeControl Show()
    {
        return NGUIExtraPanel<PanelRuntimeControl>.CreateShow(true, "PanelRuntimeControl", true, null, false, false);
    }

    protected override void starting()
    {
        base.starting();
        btnOurAddMP.clickCallbacks.Add(OnOurAddMPClick);
        btnEnemyAddMP.clickCallbacks.Add(OnEnemyAddMPClick);
        btnBack.clickCallbacks.Add(onBtnBack);

        // Each change writes straight to the battle manager; the toggles' starting values are not
        // applied until they first change.
        EventDelegate.Add(togAttack.onChange, delegate()
        {
            Util.BattleMgr.isDrawAttack = togAttack.value;
        });

        EventDelegate.Add(togBodySize.onChange, delegate()
        {
            Util.BattleMgr.isDrawBody = togBodySize.value;
        });
    }


    void OnOurAddMPClick(NGUIExtraControl sender)
    {
        // Does nothing unless the current battle is a RunTimeBattle.
        if (Util.BattleMgr.clientBattle is RunTimeBattle)
        {
            Util.BattleMgr.clientRunTime.OurAddMaxMP();
        }
    }

    void OnEnemyAddMPClick(NGUIExtraControl sender)
    {
        if (Util.BattleMgr.clientBattle is RunTimeBattle)
        {
            Util.BattleMgr.clientRunTime.EnemyAddMaxMP();
        }
    }

    void onBtnBack(NGUIExtraControl sender)
    {
        NGUIExtraPanel<PanelUnitControl>.Hide(0f);
        Util.BattleMgr.clientBattle.ShowResult(true);
    }
}
