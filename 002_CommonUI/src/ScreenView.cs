using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One screen of the game, a component on its own object under the screen layer. The layer
/// enters it with args, runs it, and exits and ends it when another screen takes its place.
/// </summary>
public class ScreenView : MonoBehaviour
{
    public enum State
    {
        NONE,
        RUNNING,
        EXITED,
        ENDED
    }

    public delegate void DelegateLoadProgress(float progress);

    /// <summary>The args the screen was entered with.</summary>
    public object[] args;

    public State state = State.NONE;

    /// <summary>The full-screen forms this screen opened.</summary>
    public List<MFUIFormBase> mHUDStack = new List<MFUIFormBase>();

    public bool isRunning
    {
        get { return state == State.RUNNING; }
    }

    /// <summary>Whether the screen has resources to load before it enters.</summary>
    public virtual bool needLoad()
    {
        return false;
    }

    /// <summary>Loads the screen's resources, reporting progress from 0 to 1.</summary>
    public virtual void doLoading(DelegateLoadProgress onProgress)
    {
        if (onProgress != null)
        {
            onProgress(1f);
        }
    }

    public virtual void OnEnter()
    {
    }

    public virtual void OnExit()
    {
    }

    public virtual void OnAppPause(bool pause)
    {
    }

    public virtual void OnDispose()
    {
    }

    public void Enter()
    {
        state = State.RUNNING;
        OnEnter();
    }

    public void Exit()
    {
        if (state == State.RUNNING)
        {
            state = State.EXITED;
            OnExit();
        }
    }

    /// <summary>Exits if still running, then disposes the screen and its object.</summary>
    public void End()
    {
        Exit();
        if (state != State.ENDED)
        {
            state = State.ENDED;
            OnDispose();
            mHUDStack.Clear();
            Destroy(gameObject);
        }
    }
}
