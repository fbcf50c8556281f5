/*
 * Keeps navigation histories of UI screens, one per navigation type. The factory creates one
 * manager per type on first request and reuses it afterwards. LogNav pushes an operation holding
 * show and dispose callbacks. NavBack pops the top operation, disposes it and re-shows the one
 * beneath it. At the last entry, NavBack instead runs an optional back-to-first callback and
 * empties the history.
 */
using System.Collections.Generic;

public class NavOperation
{
    public delegate void NavShowUIHandler();

    public NavShowUIHandler OnNavUI;

    public delegate void NavDisposeUIHandler();

    public NavDisposeUIHandler OnDisposeUI;

    public NavOperation()
    {
    }

    public void Show()
    {
        if (OnNavUI != null)
        {
            OnNavUI();
        }
    }

    public void Dispose()
    {
        if (OnDisposeUI != null)
        {
            OnDisposeUI();
        }
    }
}



public class NavOperationFactory
{
    /// <summary>
    /// Created once when the type is first used. The static Manager method reaches the dictionary
    /// through it.
    /// </summary>
    public readonly static NavOperationFactory Instance = new NavOperationFactory();

    private Dictionary<NavOperationType, NavOperationManager> mOperationMgrs;

    private NavOperationFactory()
    {
        this.mOperationMgrs = new Dictionary<NavOperationType, NavOperationManager>();
    }
    /// <summary>
    /// 获取特定导航管理器 没有就实例化
    /// </summary> 
    public static NavOperationManager Manager(NavOperationType mgrType)
    {
        NavOperationManager mgr = null;
        // Asking again for the same type returns the same manager, so its history persists between
        // calls.
        if (!Instance.mOperationMgrs.TryGetValue(mgrType, out mgr))
        {
            mgr = new NavOperationManager();
            Instance.mOperationMgrs[mgrType] = mgr;
        }
        return mgr;
    }
}

public class NavOperationManager
{
    public delegate void NavToFirstHandler();


    private List<NavOperation> navOptions = new List<NavOperation>();


    public NavOperationManager()
    {
    }

    public void Clear()
    {
        this.navOptions.Clear();
    }

    /// <summary>
    /// 记录导航步骤 不清空堆栈
    /// </summary>
    public void LogNav(NavOperation.NavShowUIHandler onShowUI, NavOperation.NavDisposeUIHandler onDisposeUI = null)
    {
        NavOperation op = new NavOperation();
        op.OnNavUI = onShowUI;
        op.OnDisposeUI = onDisposeUI;
        navOptions.Add(op);
    }

    /// <summary>
    /// 记录导航步骤 清空堆栈
    /// </summary>
    public void LogNavWithClear(NavOperation.NavShowUIHandler onShowUI)
    {
        // The single entry pushed here has no dispose callback, so NavBack never disposes it.
        Clear();
        LogNav(onShowUI);

    }

    /// <summary>
    /// 返回上级UI界面
    /// 快进 快出队列中 次顶元素出队列
    /// </summary>
    public void NavBack(NavOperationManager.NavToFirstHandler OnNavBackToFirst = null)
    {
        // With [A, B, C], NavBack disposes C and shows B. With only [A] or an empty list, A is
        // neither disposed nor re-shown.
        if (navOptions.Count > 1)
        {
            //弹出掉最后一个 
            NavOperation op = navOptions[navOptions.Count - 1];
            navOptions.Remove(op);
            op.Dispose();
            //并重又显示上一个UI
            navOptions[navOptions.Count - 1].Show();
        }
        else
        {
            //当前为最后一个UI时 清空自己 回回主界面
            if (OnNavBackToFirst != null)
            {
                OnNavBackToFirst();
            }
            // Cleared after the callback, so the callback still sees the old entry.
            navOptions.Clear();
        }

    }
}
