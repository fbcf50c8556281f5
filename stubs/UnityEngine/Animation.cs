// Stand-in for the Unity engine: Animation, which holds its clips by name and plays, queues and
// cross-fades them by state. A clip plays for its length at its state's speed, as that speed
// changes (0 holds it where it is); fades are instant. Time is read from the player loop's clock
// whenever the component is asked.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; }

        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        internal Animation owner;
        private float mSpeed = 1f;

        public string name { get; set; }

        public AnimationClip clip { get; internal set; }

        // The time played so far counts at the old speed.
        public float speed
        {
            get { return mSpeed; }
            set
            {
                owner.Advance();
                mSpeed = value;
            }
        }

        public WrapMode wrapMode { get; set; }

        public float length { get { return clip.length; } }
    }

    public class Animation : Behaviour, IEnumerable
    {
        private List<AnimationState> mStates = new List<AnimationState>();
        private List<AnimationState> mQueue = new List<AnimationState>();
        private AnimationState mCurrent;
        // The seconds of the current clip played at its speeds, counted up to the clock at mLast.
        private float mPlayed;
        private float mLast;

        public AnimationClip clip { get; set; }

        public void AddClip(AnimationClip newClip, string newName)
        {
            mStates.RemoveAll(s => s.name == newName);
            AnimationState s = new AnimationState();
            s.owner = this;
            s.name = newName;
            s.clip = newClip;
            s.wrapMode = newClip.wrapMode;
            mStates.Add(s);
            if (clip == null)
            {
                clip = newClip;
            }
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s == null ? null : s.clip;
        }

        public AnimationState this[string name]
        {
            get { return mStates.Find(s => s.name == name); }
        }

        public bool isPlaying
        {
            get
            {
                Advance();
                return mCurrent != null;
            }
        }

        public bool IsPlaying(string name)
        {
            Advance();
            return mCurrent != null && mCurrent.name == name;
        }

        public bool Play(string animation)
        {
            return Play(this[animation]);
        }

        public bool Play(string animation, PlayMode mode)
        {
            return Play(this[animation]);
        }

        // The old overload: Queue waits for the current clip, Mix and Stop start at once.
        public bool Play(string animation, AnimationPlayMode mode)
        {
            if (mode == AnimationPlayMode.Queue)
            {
                return PlayQueued(animation) != null;
            }
            return Play(this[animation]);
        }

        public void CrossFade(string animation)
        {
            Play(this[animation]);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(this[animation]);
        }

        public AnimationState PlayQueued(string animation)
        {
            return Queue(this[animation]);
        }

        public AnimationState CrossFadeQueued(string animation)
        {
            return Queue(this[animation]);
        }

        public AnimationState CrossFadeQueued(string animation, float fadeLength)
        {
            return Queue(this[animation]);
        }

        public void Stop()
        {
            mCurrent = null;
            mQueue.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return mStates.ToArray().GetEnumerator();
        }

        // A copy holds its own states, with the same clips, and plays nothing.
        internal override Component CloneFor(GameObject owner)
        {
            Animation a = (Animation)base.CloneFor(owner);
            a.mStates = new List<AnimationState>();
            a.mQueue = new List<AnimationState>();
            a.mCurrent = null;
            foreach (AnimationState s in mStates)
            {
                a.AddClip(s.clip, s.name);
            }
            return a;
        }

        private bool Play(AnimationState s)
        {
            if (s == null)
            {
                return false;
            }
            Stop();
            Start(s, Time.time);
            return true;
        }

        private AnimationState Queue(AnimationState s)
        {
            if (s == null)
            {
                return null;
            }
            Advance();
            if (mCurrent == null)
            {
                Start(s, Time.time);
            }
            else
            {
                mQueue.Add(s);
            }
            return s;
        }

        private void Start(AnimationState s, float at)
        {
            mCurrent = s;
            mPlayed = (Time.time - at) * Mathf.Abs(s.speed);
            mLast = Time.time;
        }

        // Moves through the finished clips and starts the queued ones where the last one ended.
        internal void Advance()
        {
            while (mCurrent != null)
            {
                WrapMode wm = mCurrent.wrapMode;
                float speed = Mathf.Abs(mCurrent.speed);
                mPlayed += (Time.time - mLast) * speed;
                mLast = Time.time;
                if (wm == WrapMode.Loop || wm == WrapMode.PingPong || wm == WrapMode.ClampForever || speed == 0 || mPlayed <= mCurrent.length)
                {
                    return;
                }
                float end = Time.time - (mPlayed - mCurrent.length) / speed;
                mCurrent = null;
                if (mQueue.Count > 0)
                {
                    AnimationState next = mQueue[0];
                    mQueue.RemoveAt(0);
                    Start(next, end);
                }
            }
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum AnimationPlayMode
    {
        Stop = 0,
        Queue = 1,
        Mix = 2
    }
}
