// Stand-in for MobileMovieTexture (MMT): a movie player component. There is no decoder; a movie
// plays for its duration (settable, one second by default), loops LoopCount times (-1 for ever) or
// stops at StopTime, and then raises onFinished.
using UnityEngine;

namespace MMT
{
    public class MobileMovieTexture : MonoBehaviour
    {
        public delegate void OnFinished(MobileMovieTexture sender);

        public event OnFinished onFinished;

        private float mPlayTime;
        private int mLoopsDone;

        // The movie's path under StreamingAssets.
        public string Path { get; set; }

        public int LoopCount { get; set; } = -1;

        public bool PlayAutomatically { get; set; } = true;

        // Seconds after which the movie stops; not above zero means the whole movie.
        public float StopTime { get; set; } = -1f;

        public float Duration { get; set; } = 1f;

        public bool IsPlaying { get; private set; }

        private void Start()
        {
            if (PlayAutomatically)
            {
                Play();
            }
        }

        public void Play()
        {
            mPlayTime = 0;
            mLoopsDone = 0;
            IsPlaying = true;
        }

        public void Stop()
        {
            IsPlaying = false;
        }

        private void Update()
        {
            if (!IsPlaying)
            {
                return;
            }
            mPlayTime += Time.deltaTime;
            if (StopTime > 0 && mPlayTime >= StopTime)
            {
                Finish();
                return;
            }
            if (mPlayTime >= Duration)
            {
                mLoopsDone++;
                if (LoopCount >= 0 && mLoopsDone >= LoopCount)
                {
                    Finish();
                    return;
                }
                mPlayTime -= Duration;
            }
        }

        private void Finish()
        {
            IsPlaying = false;
            if (onFinished != null)
            {
                onFinished(this);
            }
        }
    }
}
