// Stand-in for the Unity engine: the player loop that the host runs once a frame.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        private static readonly Stopwatch sClock = Stopwatch.StartNew();

        // Hooks the host runs each frame before the behaviours, e.g. a library's own updater.
        public static event Action OnFrame;

        // Runs one frame of delta seconds: Start/Update, coroutines, LateUpdate, OnGUI, then the objects
        // whose Destroy time has come.
        public static void RunFrame(float delta = 1f / 30f)
        {
            Time.Advance(delta);
            if (OnFrame != null)
            {
                OnFrame();
            }
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
            {
                mb.Tick();
            }
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
            {
                mb.StepCoroutines();
            }
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
            {
                mb.LateTick();
            }
            GUI.NewFrame();
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
            {
                mb.GuiTick();
            }
            Object.DestroyPending(false);
        }

        public static void RunFrames(int count, float delta = 1f / 30f)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame(delta);
            }
        }

        // Runs frames until the condition holds or the wall-clock limit passes.
        public static bool RunUntil(Func<bool> done, float seconds = 10f)
        {
            long until = sClock.ElapsedMilliseconds + (long)(seconds * 1000);
            while (!done())
            {
                if (sClock.ElapsedMilliseconds > until)
                {
                    return false;
                }
                RunFrame();
                System.Threading.Thread.Sleep(1);
            }
            return true;
        }

        internal static float RealTime { get { return sClock.ElapsedMilliseconds / 1000f; } }

        // Destroys every object of the scene, as loading a new scene does.
        public static void Reset()
        {
            Object.DestroyPending(true);
            foreach (GameObject go in new List<GameObject>(GameObject.sRoots))
            {
                Object.DestroyImmediate(go);
            }
            sBehaviours.Clear();
            OnFrame = null;
        }
    }

    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float timeScale { get; set; } = 1f;

        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup { get { return PlayerLoop.RealTime; } }

        internal static void Advance(float delta)
        {
            deltaTime = delta * timeScale;
            time += deltaTime;
            frameCount++;
        }
    }
}
