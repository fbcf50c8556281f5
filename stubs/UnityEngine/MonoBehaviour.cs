// Stand-in for the Unity engine: MonoBehaviour with the player loop's messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        private bool mAwoken;
        private bool mStarted;
        private bool mEnabledCalled;
        internal List<Coroutine> mCoroutines = new List<Coroutine>();
        internal List<KeyValuePair<string, float>> mInvokes = new List<KeyValuePair<string, float>>();

        internal void OnAdded()
        {
            PlayerLoop.sBehaviours.Add(this);
            if (gameObject.activeInHierarchy)
            {
                RunAwake();
                if (enabled)
                {
                    CallEnable(true);
                }
            }
        }

        private void RunAwake()
        {
            if (!mAwoken)
            {
                mAwoken = true;
                GameObject.Invoke(this, "Awake", null);
            }
        }

        internal void OnActiveChanged(bool active)
        {
            if (active)
            {
                RunAwake();
            }
            if (enabled || !active)
            {
                CallEnable(active);
            }
        }

        private void CallEnable(bool on)
        {
            if (on == mEnabledCalled)
            {
                return;
            }
            mEnabledCalled = on;
            if (!on)
            {
                // Unity stops an object's coroutines when it is deactivated.
                mCoroutines.Clear();
            }
            GameObject.Invoke(this, on ? "OnEnable" : "OnDisable", null);
        }

        // One frame of this behaviour: Start once, then Update, coroutines and invokes.
        internal void Tick()
        {
            if (mDestroyed || !isActiveAndEnabled)
            {
                return;
            }
            if (!mStarted)
            {
                mStarted = true;
                object r = CallReturning("Start");
                IEnumerator e = r as IEnumerator;
                if (e != null)
                {
                    StartCoroutine(e);
                }
                // Update follows Start in the same frame, as in Unity.
                if (mDestroyed || !isActiveAndEnabled)
                {
                    return;
                }
            }
            // One physics step a frame.
            GameObject.Invoke(this, "FixedUpdate", null);
            GameObject.Invoke(this, "Update", null);
        }

        internal void LateTick()
        {
            if (!mDestroyed && mStarted && isActiveAndEnabled)
            {
                GameObject.Invoke(this, "LateUpdate", null);
            }
        }

        internal void GuiTick()
        {
            if (!mDestroyed && mStarted && isActiveAndEnabled)
            {
                GameObject.Invoke(this, "OnGUI", null);
            }
        }

        internal void StepCoroutines()
        {
            for (int i = 0; i < mInvokes.Count; i++)
            {
                KeyValuePair<string, float> inv = mInvokes[i];
                if (inv.Value <= Time.time)
                {
                    mInvokes.RemoveAt(i--);
                    GameObject.Invoke(this, inv.Key, null);
                }
            }
            foreach (Coroutine c in mCoroutines.ToArray())
            {
                if (mDestroyed || !isActiveAndEnabled)
                {
                    return;
                }
                if (c.Step())
                {
                    mCoroutines.Remove(c);
                }
            }
        }

        // A copy starts afresh: it gets its own Awake and Start, and none of the original's coroutines.
        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour mb = (MonoBehaviour)base.CloneFor(owner);
            mb.mAwoken = false;
            mb.mStarted = false;
            mb.mEnabledCalled = false;
            mb.mCoroutines = new List<Coroutine>();
            mb.mInvokes = new List<KeyValuePair<string, float>>();
            return mb;
        }

        private object CallReturning(string method)
        {
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.MethodInfo m = t.GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    return GameObject.Call(m, this, null);
                }
            }
            return null;
        }

        protected override void OnDestroyObject()
        {
            if (mEnabledCalled)
            {
                CallEnable(false);
            }
            if (mAwoken)
            {
                GameObject.Invoke(this, "OnDestroy", null);
            }
            mCoroutines.Clear();
            PlayerLoop.sBehaviours.Remove(this);
            base.OnDestroyObject();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(routine);
            // The first step runs at once, as in Unity.
            if (!c.Step())
            {
                mCoroutines.Add(c);
            }
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            Coroutine c = StartCoroutine((IEnumerator)CallReturning(methodName));
            c.mMethodName = methodName;
            return c;
        }

        // Stops the coroutines started by this method name.
        public void StopCoroutine(string methodName)
        {
            mCoroutines.RemoveAll(c => c.mMethodName == methodName);
        }

        public void StopAllCoroutines()
        {
            mCoroutines.Clear();
        }

        public void Invoke(string methodName, float time)
        {
            mInvokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float mSeconds;

        public WaitForSeconds(float seconds)
        {
            mSeconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // The loop has no separate physics step, so this waits until the next frame.
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; protected set; }

        /// <summary>
        /// Progress is only 0 or 1 here, whereas Unity reports values in between while the
        /// operation runs.
        /// </summary>
        public virtual float progress { get { return isDone ? 1f : 0f; } }
    }

    // A running coroutine: an iterator stepped once a frame by the player loop.
    public sealed class Coroutine : YieldInstruction
    {
        private readonly IEnumerator mRoutine;
        internal string mMethodName;
        private object mWait;
        private float mWaitUntil;
        private int mFrame = -1;
        internal bool mDone;

        internal Coroutine(IEnumerator routine)
        {
            mRoutine = routine;
        }

        // Returns true when the coroutine has finished.
        internal bool Step()
        {
            // One step a frame: a coroutine started or awaited this frame resumes in the next.
            if (mFrame == Time.frameCount)
            {
                return mDone;
            }
            mFrame = Time.frameCount;
            if (mWait != null && !WaitOver())
            {
                return false;
            }
            mWait = null;
            bool more;
            try
            {
                more = mRoutine.MoveNext();
            }
            catch (Exception e)
            {
                // Unity logs the exception and ends the coroutine.
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                mDone = true;
                return true;
            }
            mWait = mRoutine.Current;
            WaitForSeconds ws = mWait as WaitForSeconds;
            if (ws != null)
            {
                mWaitUntil = Time.time + ws.mSeconds;
            }
            IEnumerator nested = mWait as IEnumerator;
            if (nested != null)
            {
                Coroutine inner = new Coroutine(nested);
                inner.Step();
                mWait = inner;
            }
            return false;
        }

        private bool WaitOver()
        {
            if (mWait is WaitForSeconds)
            {
                return Time.time >= mWaitUntil;
            }
            Coroutine c = mWait as Coroutine;
            if (c != null)
            {
                return c.mDone || c.Step();
            }
            AsyncOperation op = mWait as AsyncOperation;
            if (op != null)
            {
                return op.isDone;
            }
            CustomYieldInstruction cy = mWait as CustomYieldInstruction;
            if (cy != null)
            {
                return !cy.keepWaiting;
            }
            // A WaitForEndOfFrame, a WaitForFixedUpdate, null or any other yielded value is over
            // at the next step, so the coroutine resumes a frame later, whereas Unity resumes a
            // WaitForEndOfFrame at the end of the same frame.
            return true;
        }
    }
}
