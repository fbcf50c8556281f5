// Stand-in for the Unity engine: AudioSource, which holds its clip and settings. No sound is made;
// a clip that does not loop stops playing once its length has passed.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private bool mPlaying;
        private float mStart;
        private float mPausedAt = -1f;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public bool loop { get; set; }

        public bool isPlaying
        {
            get
            {
                if (mPlaying && !loop && (clip == null || Time.time - mStart > clip.length))
                {
                    mPlaying = false;
                }
                return mPlaying;
            }
        }

        // Starts the clip, or resumes it after Pause.
        public void Play()
        {
            mStart = Time.time - (mPausedAt >= 0 ? mPausedAt : 0f);
            mPausedAt = -1f;
            mPlaying = clip != null;
        }

        public void Pause()
        {
            if (isPlaying)
            {
                mPausedAt = Time.time - mStart;
                mPlaying = false;
            }
        }
    }
}
