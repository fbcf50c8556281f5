/*
 * Hides a one-shot effect at startup, and after it is shown, turns it off again once its measured
 * run time has passed. Start measures the longest-running playing particle system or animation
 * below the object. ShowEffect then schedules HideEffect for that time plus the given delay.
 */
using UnityEngine;

public class DisableEffectMono : MonoBehaviour {

    public float lifeTime = 0;

    void Start()
    {
        this.lifeTime = getLifeTime();
        this.gameObject.SetActive(false);
    }

    public void ShowEffect(float delayTime = 0)
    {
        this.gameObject.SetActive(true);
        Invoke("HideEffect", lifeTime + delayTime);
    }

    public void HideEffect()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Example: a playing particle system with duration 2 and start lifetime 1 gives 3, which beats
    /// a 2.5 second clip; with nothing playing the result is 0.
    /// </summary>
    float getLifeTime()
    {
        float maxLifeTime = 0;
        ParticleSystem[] particleSystemList = this.gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (var particleSystem in particleSystemList)
        {
            if (particleSystem.isPlaying && maxLifeTime < particleSystem.duration + particleSystem.startLifetime)
            {
                maxLifeTime = particleSystem.duration + particleSystem.startLifetime;
            }
        }

        Animation[] animationSystemList = this.gameObject.GetComponentsInChildren<Animation>();
        if (animationSystemList.Length > 0)
        {
            foreach (var animationSystem in animationSystemList)
            {
                if (animationSystem.clip != null && animationSystem.isPlaying && maxLifeTime < animationSystem.clip.length)
                {
                    maxLifeTime = animationSystem.clip.length;
                }
            }
        }
        return maxLifeTime;
    }
}
