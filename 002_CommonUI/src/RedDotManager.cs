/*
 * Tracks red-dot badge visibility per menu type as a singleton. Nodes are registered per type and
 * may be a DisplayNode or a GameObject. UpdateState applies a value at once and records it in
 * mStates when the screen state is "StateMainMenu"; otherwise it stores the value in mStateQueue.
 * UpdateStateInMainState later applies the queue. UpdateStates maps server notes to types, sets
 * GameDataManager flags and records each type's clear-when-open flag, which UpdateStateWhenUIOpen
 * consumes once. IsOpen prefers a queued value over an applied one.
 */
using System.Collections.Generic;
using UnityEngine;
using CommonUI.Display;
using CommonUI.Node;
using Loader;
using SLua;
using MFUI;

/// <summary>
/// 管理各个入口红点的信息与状态
/// </summary>
public class RedDotManager
{
    public const int TYPE_PILLAGE = 1;//掠夺
    public const int TYPE_FORMATION = 2;//布阵
    public const int TYPE_HERO = 3; //武将
    public const int TYPE_EQUIP = 4; //装备
    public const int TYPE_BAG = 5; //背包
    public const int TYPE_MISSION = 6; //任务
    public const int TYPE_ACTIVITY = 7; //活动
    public const int TYPE_RECRUIT = 8; //招募
    public const int TYPE_MAIL = 9; //邮件
    public const int TYPE_PVP_OVO = 10;//1v1 PVP
    public const int TYPE_PVP_MVM = 11;//多v多 PVP
    public const int TYPE_SIGN = 12;//签到
    public const int TYPE_FRIEND = 13;//好友
    public const int TYPE_EVENTS = 14; //活动
    public const int TYPE_MALL = 15; //商城
    public const int TYPE_FACTION = 16; //帮会
    public const int TYPE_MONTH_BATTLE = 17; //群雄逐鹿(月度战役)

    /**
     * 新增活动内增加红点信息
     */
    public const int TYPE_ACTIVITY_VIP = 18;   //vip特权
    public const int TYPE_ACTIVITY_ADMIRE = 19; //英雄膜拜
    public const int TYPE_ACTIVITY_CHARGE = 20; //累计充值
    public const int TYPE_ACTIVITY_CONSUME = 21;    //游戏消费
    public const int TYPE_ACTIVITY_COLLECTHEROSOUL = 22;//英魂召回
    public const int TYPE_ACTIVITY_ALL = 23; //活动红点
    public const int TYPE_TIME_PVE = 24;    //时光之巅
    public const int TYPE_ACTIVITY_INVITE = 25; //邀请好友 --奖励领取红点
    public const int TYPE_XUNBAO = 26;          //寻宝红点

    /// <summary>
    /// Values may be a DisplayNode or a GameObject; UpdateStateNow ignores values of any other
    /// type.
    /// </summary>
    private Dictionary<int, object> mNodes = new Dictionary<int, object>();
    /// <summary>
    /// An entry is removed after the menu's first UI open, so each server note clears the dot at
    /// most once.
    /// </summary>
    private Dictionary<int, bool> mClearStateWhenOpens = new Dictionary<int, bool>();//记录每个菜单是否需要开启时清红点
    /// <summary>
    /// Holds at most one pending value per menu, and the latest call wins. The queue is emptied by
    /// UpdateStateInMainState.
    /// </summary>
    private Dictionary<int, bool> mStateQueue = new Dictionary<int, bool>();//待进入接面而未进入界面时
    /// <summary>
    /// Holds values already pushed to nodes while on the main menu.
    /// </summary>
    private Dictionary<int, bool> mStates = new Dictionary<int, bool>();//当前红点信息
    private RedDotManager()
    {

    }

    public static readonly RedDotManager Instance = new RedDotManager();

    /// <summary>
    /// 将占位符设置为跟红点相关的节点
    /// </summary>
    /// <param name="menu"></param>
    /// <param name="node"></param>
    public void RegisteRedDot(int menu, object node)
    {
        // Registering again replaces the node. The current state is not applied here; that happens
        // on the next UpdateStateNow for this menu, for example in UpdateStateInMainState.
        mNodes[menu] = node;
    }

    /// <summary>
    /// 在界面打开的时候更新数据(如果有清红点属性)
    /// </summary>
    /// <param name="menu"></param>
    public void UpdateStateWhenUIOpen(int menu)
    {
        // The dot is hidden only when the flag is true, but the entry is removed either way. The
        // hide goes through UpdateState, so outside the main menu it is only queued.
        if (IsClearWhenOpen(menu))
            UpdateState(menu, false);
        if (mClearStateWhenOpens.ContainsKey(menu))
            mClearStateWhenOpens.Remove(menu);
    }

    //进入主界面时设置input所有state
    public void UpdateStateInMainState()
    {
        // Every applied state is re-pushed to its node first, covering nodes registered since.
        // Queued values are then applied and moved into mStates.
        foreach (var menu in mStates.Keys)
            UpdateStateNow(menu, mStates[menu]);

        foreach (var menu in mStateQueue.Keys)
        {
            UpdateStateNow(menu, mStateQueue[menu]);
            mStates[menu] = mStateQueue[menu];
        }

        mStateQueue.Clear();
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="menu"></param>
    /// <param name="open"></param>
    public void UpdateState(int menu, bool open)
    {
        // The current screen state is compared by name, and only the main menu applies values
        // immediately.
        if ("StateMainMenu".Equals(ScreenViewMgr.Instance.currentState))
        {
            // The stale queued value is dropped so IsOpen does not return it instead of the value
            // just applied.
            if (mStateQueue.ContainsKey(menu))
                mStateQueue.Remove(menu);
            UpdateStateNow(menu, open);
            mStates[menu] = open;
        }
        else
        {
            UpdateStateDelay(menu, open);
        }
    }

    /// <summary>
    /// 是否打开
    /// </summary>
    /// <param name="menu"></param>
    /// <returns></returns>
    public bool IsOpen(int menu)
    {
        // A queued value wins over an applied one. For example, applied true and queued false
        // gives false.
        if (mStateQueue.ContainsKey(menu))
            return mStateQueue[menu];
        if (mStates.ContainsKey(menu))
            return mStates[menu];
        return false;
    }

    /// <summary>
    /// 接收后台更新消息时，更新缓存数据
    /// </summary>
    /// <param name="nodes"></param>
    public void UpdateStates(com.GardeVan.Protocol.MajorUIRedPointNote[] nodes)
    {
        if (nodes == null || nodes.Length == 0)
            return;

        foreach (var note in nodes)
        {
            Debuger.Log("Call from server menu:" + note.menu + ";the clearopen is " + note.clearWhenOpen);
            // Type stays 0 for unmapped menus and for the branches that only set flags, so no dot
            // state changes for them.
            int type = 0;
            if (note.menu == com.GardeVan.Protocol.MajorMenu.ItemChipMenu)
                type = TYPE_PILLAGE;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.MailMenu)
                type = TYPE_MAIL;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.TaskMenu)
                type = TYPE_MISSION;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.HeroCardMarketMenu)
                type = TYPE_RECRUIT;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.SignMenu)
                type = TYPE_SIGN;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.ArenaRankMenu)
                type = TYPE_PVP_OVO;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.SnsMenu)
                type = TYPE_FRIEND;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.Activity) {
                GameDataManager.Instance.canDoUpgradeAward = true;
                // The flag was just set to true and updateActivity ORs it in, so this returns
                // TYPE_ACTIVITY_ALL. The same holds in each branch below that calls
                // updateActivity.
                type = updateActivity ();
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.ShopMenu)
                type = TYPE_MALL;
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.FactionReqMenu)
            {
                GameDataManager.Instance.hasFactionApply = true;
                type = TYPE_FACTION;
                //在帮会界面时刷新红点
                if ("StateGuild".Equals(ScreenViewMgr.Instance.currentState))
                {
                    UpdateStateNow(TYPE_FACTION, GameDataManager.Instance.hasFactionApply);
                }
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.LadderMenu)
            {
                type = TYPE_MONTH_BATTLE;
                SLua.LuaSupport.CallLuaClassStaticMethod("script.State.StateMonthBattle.MonthBattleMainUI", "HasGiftOrReport");
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.AnswerMenu) {//vip特权
                GameDataManager.Instance.canDoActivityVIP = true;
                type = updateActivity ();
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.HeroAdmireMenu) {//英雄膜拜
                GameDataManager.Instance.canDoActivityAdmire = true;
                type = updateActivity ();
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.SumChargeMenu) {//累计充值
                GameDataManager.Instance.canDoActivityCharge = true;
                type = updateActivity ();
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.SumConsumeMenu) {//消费
                GameDataManager.Instance.canDoActivityConsume = true;
                type = updateActivity ();
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.InviteFriendMenu) {//邀请好友
                GameDataManager.Instance.canDoActivityInvite = true;
                type = updateActivity ();
            }
            else if(note.menu == com.GardeVan.Protocol.MajorMenu.CollectHeroSoulMenu) {//英魂召回
                GameDataManager.Instance.canDoActivityRecall = true;
                type = updateActivity();
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.TimeBattleMenu)
            {
                type = TYPE_TIME_PVE;
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.BigDayChargeMenu)
            {
                GameDataManager.Instance.canDoActivityBigDayCharge = true;
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.BigDayConsumeMenu)
            {
                GameDataManager.Instance.canDoActivityBigDayConsume = true;
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.BigSumChargeMenu)
            {
                GameDataManager.Instance.canDoActivityBigCharge = true;
            }
            else if (note.menu == com.GardeVan.Protocol.MajorMenu.BigSumConsumeMenu)
            {
                GameDataManager.Instance.canDoActivityBigConsume = true;
            }
            // This is a separate if, outside the else-if chain, so it is tested for every note and
            // sets a flag only.
            if (note.menu == com.GardeVan.Protocol.MajorMenu.OpenActivityMenu)
            {
                GameDataManager.Instance.canDoActivityOpen = true;
            }

            // While on the events screen, every note re-pushes all activity flags straight to
            // their nodes. Those types are not stored in mStates or the queue.
            if ("StateEvents".Equals(ScreenViewMgr.Instance.currentState))
            { //如果就在活动奖励界面,直接刷新界面红点信息
                UpdateStateNow(TYPE_EVENTS, GameDataManager.Instance.canDoUpgradeAward);
				UpdateStateNow(TYPE_ACTIVITY_VIP,GameDataManager.Instance.canDoActivityVIP);
                UpdateStateNow(TYPE_ACTIVITY_ADMIRE, GameDataManager.Instance.canDoActivityAdmire);
                UpdateStateNow(TYPE_ACTIVITY_CHARGE, GameDataManager.Instance.canDoActivityCharge);
                UpdateStateNow(TYPE_ACTIVITY_CONSUME, GameDataManager.Instance.canDoActivityConsume);
                UpdateStateNow(TYPE_ACTIVITY_COLLECTHEROSOUL, GameDataManager.Instance.canDoActivityRecall);
                UpdateStateNow(TYPE_ACTIVITY_INVITE, GameDataManager.Instance.canDoActivityInvite);
            }

            if (type > 0)
            {
                UpdateState(type, true);//设置红点状态信息
                // Several activity menus share TYPE_ACTIVITY_ALL, so the last note processed
                // decides its clear-when-open flag.
                mClearStateWhenOpens[type] = note.clearWhenOpen;//记录是否开启界面时清除红点信息
            }
        }
    }

    /// <summary>
    /// This only changes an existing entry and never creates one, so it has no effect after the
    /// flag is consumed or before a server note arrives.
    /// </summary>
    public void UpdateClearWhenOpen(int menuInt, bool clearWhenOpen)
    {
        if (mClearStateWhenOpens.ContainsKey(menuInt))
            mClearStateWhenOpens[menuInt] = clearWhenOpen;
    }

    /// <summary>
    /// Returns TYPE_ACTIVITY_ALL (23) if any listed activity flag is set, else 0. The Big* and
    /// open-activity flags are not considered.
    /// </summary>
    public int updateActivity()
    {
        int type = 0;
        if (GameDataManager.Instance.canDoUpgradeAward ||
		    GameDataManager.Instance.canDoActivityVIP ||
           GameDataManager.Instance.canDoActivityAdmire ||
           GameDataManager.Instance.canDoActivityCharge ||
           GameDataManager.Instance.canDoActivityConsume ||
           GameDataManager.Instance.canDoActivityRecall ||
           GameDataManager.Instance.canDoActivityInvite)
        {
            type = TYPE_ACTIVITY_ALL;
        }

        return type;
    }

    /// <summary>
    /// This reads only applied states and ignores queued values, unlike IsOpen.
    /// </summary>
    public bool isMenuOpen(int menu)
    {
        bool flag = false;
        mStates.TryGetValue(menu, out flag);
        return flag;
    }

    private bool IsClearWhenOpen(int menu)
    {
        return mClearStateWhenOpens.ContainsKey(menu) ? mClearStateWhenOpens[menu] : false;
    }

    private void UpdateStateDelay(int menu, bool open)
    {
        if (mStateQueue.ContainsKey(menu))
            mStateQueue.Remove(menu);
        mStateQueue[menu] = open;
    }

    /// <summary>
    /// An unregistered menu is logged and a null node is skipped. Otherwise the dot is shown or
    /// hidden through Visible or SetActive.
    /// </summary>
    private void UpdateStateNow(int menu, bool open)
    {
        if (!mNodes.ContainsKey(menu))
        {
            Debuger.Log("The menu of " + menu + " is not registed");
            return;
        }
        var node = mNodes[menu];
        if (node == null)
        {
            return;
        }
        else if (node is DisplayNode)
        {
            (node as DisplayNode).Visible = open;
        }
        else if (node is GameObject)
        {
            GameObject go = node as GameObject;
            if (go != null)
            {
                go.SetActive(open);
            }
        }
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void Clear()
    {
        // Node registrations are dropped as well, so nodes must be registered again before any
        // state can show.
        mStateQueue.Clear();
        mStates.Clear();
        mClearStateWhenOpens.Clear();
        mNodes.Clear();
    }
}
