using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A screen that holds a stack of child screens, created by name from the registered proxies.
/// The top of the stack is the running screen; the ones below wait, exited, to be popped back to.
/// </summary>
public class ScreenViewLayer : ScreenView
{
    private static Dictionary<string, IScreenViewProxy> sProxies = new Dictionary<string, IScreenViewProxy>();

    private List<ScreenView> mStack = new List<ScreenView>();

    /// <summary>Seconds a screen change takes to fade.</summary>
    public float fadeSpeed = 0.3f;

    /// <summary>Registers a screen by its proxy's name; false if the name was taken (the new one wins).</summary>
    public static bool RegViews(IScreenViewProxy proxy)
    {
        bool fresh = !sProxies.ContainsKey(proxy.name);
        sProxies[proxy.name] = proxy;
        return fresh;
    }

    public static void UnRegView(string name)
    {
        sProxies.Remove(name);
    }

    /// <summary>The live screen of that name on the root layer, or null.</summary>
    public static ScreenView GetView(string name)
    {
        if (name == null || ScreenViewMgr.instance == null)
        {
            return null;
        }
        foreach (ScreenView view in ScreenViewMgr.instance.mStack)
        {
            if (view != null && view.name == name)
            {
                return view;
            }
        }
        return null;
    }

    public ScreenView currentView
    {
        get { return mStack.Count > 0 ? mStack[mStack.Count - 1] : null; }
    }

    /// <summary>The running screen's name, or null.</summary>
    public string currentState
    {
        get { return currentView != null ? currentView.name : null; }
    }

    public override void OnAppPause(bool pause)
    {
        if (currentView != null)
        {
            currentView.OnAppPause(pause);
        }
    }

    /// <summary>Ends every screen and enters the named one.</summary>
    public void NavTo(string name)
    {
        NavToWithArgs(name);
    }

    public void NavToWithArgs(string name, params object[] args)
    {
        // An unknown screen is refused before the running ones end, so the player stays put.
        if (!sProxies.ContainsKey(name))
        {
            Debuger.LogError("screen not registered: " + name);
            return;
        }
        while (mStack.Count > 0)
        {
            EndTop();
        }
        Push(name, args);
    }

    /// <summary>Exits the running screen, keeping it below, and enters the named one.</summary>
    public void Push(string name, params object[] args)
    {
        IScreenViewProxy proxy;
        if (!sProxies.TryGetValue(name, out proxy))
        {
            Debuger.LogError("screen not registered: " + name);
            return;
        }
        if (currentView != null)
        {
            currentView.Exit();
        }
        ScreenView view = proxy.CreateView(this);
        view.name = name;
        view.args = args;
        mStack.Add(view);
        view.Enter();
    }

    /// <summary>Ends the running screen and enters the named one in its place.</summary>
    public void Replace(string name, params object[] args)
    {
        if (mStack.Count > 0)
        {
            EndTop();
        }
        Push(name, args);
    }

    public void ReplaceTop(string name, params object[] args)
    {
        Replace(name, args);
    }

    /// <summary>Pops the screen only if it is the running one.</summary>
    public void PopSafe(ScreenView view)
    {
        if (view != null && view == currentView)
        {
            Pop();
        }
    }

    /// <summary>Ends the running screen and enters the one below again.</summary>
    public void Pop()
    {
        if (mStack.Count == 0)
        {
            return;
        }
        EndTop();
        if (currentView != null)
        {
            currentView.Enter();
        }
    }

    public void PopToRoot()
    {
        PopTo(0, null);
    }

    /// <summary>Ends the screens above index and enters that one again, with new args if given.</summary>
    public void PopTo(int index, params object[] args)
    {
        if (index < 0 || index >= mStack.Count)
        {
            return;
        }
        while (mStack.Count > index + 1)
        {
            EndTop();
        }
        if (args != null && args.Length > 0)
        {
            currentView.args = args;
        }
        currentView.Enter();
    }

    /// <summary>Back one screen; the root screen stays.</summary>
    public void NavBack()
    {
        if (mStack.Count > 1)
        {
            Pop();
        }
    }

    private void EndTop()
    {
        ScreenView top = mStack[mStack.Count - 1];
        mStack.RemoveAt(mStack.Count - 1);
        top.End();
    }

    public override void OnDispose()
    {
        while (mStack.Count > 0)
        {
            EndTop();
        }
    }
}
