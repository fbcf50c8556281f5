/*
 * Singleton that is not a MonoBehaviour; it owns one persistent GameObject with a looping
 * background AudioSource plus short-lived AudioSources for one-shot sounds. Instance creates it on
 * first access and reads the background-music switch from SettingData. Background tracks load from
 * Resources or through ObjectPoolMgr's asynchronous callback. Effects and public music load the
 * same way, each gets a new AudioSource, and that source is destroyed after the clip length.
 * PlayMusic lowers the background to 0.3 volume, and a coroutine run on UnitySingleton restores it
 * to 1 when the clip ends. isPlayEffect controls effects and public music; isPlayBg controls
 * whether background clips start.
 */
using UnityEngine;
using System.Collections;
using System;

public class MusicMgr
{
    #region Private Fields
    /// <summary>
    /// Created in InitInstance; every AudioSource this class makes is added to it.
    /// </summary>
    private GameObject gameObject;
    private AudioSource bgLoopSource;
    /// <summary>
    /// Replaced by SettingData's value in InitInstance.
    /// </summary>
    private bool isPlayBg = true; //是否播放背景音乐
    private bool isPlayEffect = true; //是否播放音效
    #endregion Private Fields
    #region

    private static MusicMgr instance = null;

    public MusicMgr() { }

    //单例模式获取实例
    public static MusicMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MusicMgr();
                // InitInstance reads the static instance, which is already assigned at this point.
                instance.InitInstance();
            }
            return instance;
        }
    }
    //单例模式获取实例
    public static MusicMgr GetInstance()
    {
        return Instance;
    }

    //Unity组件模式
    private void InitInstance()
    {
        gameObject = new GameObject("MusicMgrInstance");
        //音乐管理管理出来的，要背游戏启动时随时需要使用！不能随当前场景销毁！
        bgLoopSource = instance.gameObject.AddComponent<AudioSource>();
        bgLoopSource.loop = true;
        // Keeps the object and all its sources alive across scene loads.
        UnityEngine.Object.DontDestroyOnLoad(gameObject);

        isPlayBg = SettingData.Instance.BackgroundSound;
    }

    #endregion

    #region Public Methods


    public bool IsPlayBg
    {
        get { return isPlayBg; }
    }
    public bool IsPlayEffect
    {
        get { return isPlayEffect; }
    }

    public void SetBgMusicOnOff(bool isPlay)
    {
        this.isPlayBg = isPlay;
        // Also starts or pauses the background loop right away.
        PauseBg(isPlayBg);
    }
    public void SetEffectMusicOnOff(bool isPlay)
    {
        this.isPlayEffect = isPlay;
    }

    public void PauseBg(bool isPlay)
    {
        // true resumes only if the loop is not already playing, so a running track is not
        // restarted; false pauses it and keeps its position.
        if (isPlay)
        {
            if (!bgLoopSource.isPlaying)
                bgLoopSource.Play();
        }
        else
        {
            bgLoopSource.Pause();
        }
    }

    public void SetBgMusicVolumn(float volumn)
    {
        bgLoopSource.volume = volumn;
    }
    internal void PlayBackgroundLogin()
    {
        // If the login clip is already assigned, it only resumes; otherwise the clip is loaded
        // synchronously from Resources.
        if (bgLoopSource.clip.IsNotNull() && "music_login" == bgLoopSource.clip.name)
        {
            if (isPlayBg && !bgLoopSource.isPlaying)
            {
                bgLoopSource.Play();
            }
            return;
        }

        AudioClip clip = Resources.Load("music_login") as AudioClip;
        if (clip.IsNull())
        {
            Debuger.LogError("Resources.Load(\"music_login\") as AudioClip error");
            return;
        }
        bgLoopSource.clip = clip;
        if (isPlayBg)
        {
            bgLoopSource.Play();
        }
    }

    public void PlayBackgroundMusic(string resName)
    {
        if (string.IsNullOrEmpty(resName))
        {
            return;
        }

        // The same clip name means the track only resumes, without a reload.
        if (    bgLoopSource.clip != null && resName == bgLoopSource.clip.name)
        {
            if (isPlayBg && !bgLoopSource.isPlaying)
            {
                bgLoopSource.Play();
            }
            return;
        }
        // Bare names are expanded, for example "battle" becomes
        // "/res/xSanguo/sound/bg/battle.assetBundles"; names containing "/" are used as given.
        if ( !resName.Contains("/"))
        {
            resName = "/res/xSanguo/sound/bg/" + resName + ".assetBundles";
        }

        // Asynchronous: the clip is swapped later in the callback, and a load error leaves the
        // current clip in place.
        ObjectPoolMgr.Instance.Load(resName, (string error, UnityEngine.Object target) =>
        {
            if (error == null)
            {
                var clip = target as AudioClip;
                if (clip.IsNull())
                {
                    Debuger.LogError("load bg music error,resName="+ resName);
                }
                bgLoopSource.clip = clip;
                if (isPlayBg)
                {
                    bgLoopSource.Play();
                }
            }
        }, ObjectPoolType.ENEMY);

    }

    public void PlayEffectMusic(string resName, ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        // The effect switch is checked only when the call is made, not when the load finishes.
        if (string.IsNullOrEmpty(resName) || !isPlayEffect)
        {
            return;
        }

        ObjectPoolMgr.Instance.Load(resName, (string error, UnityEngine.Object target) =>
        {
            if (error != null)
            {
                Debuger.LogError(error);
                return;
            }
            if (gameObject == null)
            {
                Debuger.LogWarning(" MusicMgr gameObject is null !" );
                return;
            }

            var clip = target as AudioClip;
            // Each call adds its own AudioSource so that overlapping effects play together; each
            // source is destroyed after its clip length.
            var effect = gameObject.AddComponent<AudioSource>();
            effect.clip = clip;
            effect.Play();
            Debuger.Log("play effect music "+  clip.name +" time=" + clip.length);
            UnityEngine.MonoBehaviour.Destroy(effect, clip.length);
        }, objectPoolType);
    }

    public void PauseMusic(AudioSource audioSource)
    {
        if (audioSource == null)
        {
            return;
        }
        audioSource.Pause();
        // The source is destroyed as well as paused, so it cannot be resumed.
        GameObject.Destroy(audioSource);
    }


    public bool PlayMusicLua(string folder, string musicName,  SLua.LuaFunction startCallback, SLua.LuaFunction completeCallback)
    {
        return this.PlayMusic(folder, musicName, (float len, AudioSource obj) =>
        {
            // Casting to object compares the reference directly, without any overloaded equality
            // operator.
            if ((object)startCallback!=null)
            {
                startCallback.vcall(len, obj);
            }
        }, () =>
        {
            if ((object)completeCallback != null)
            {
                completeCallback.vcall();
            }
        });
    }
    /// <summary>
    /// 播放公共音乐
    /// </summary>
    /// <param name="folder"></param>
    /// <param name="musicName"></param>
    /// <returns></returns>
    public bool PlayMusic(string folder, string musicName, Action<float, AudioSource> startCallback, Action completeCallback)
    {              
        try
        {
            // For example, folder "skill" and name "fire" give
            // "/res/xSanguo/sound/skill/fire.assetBundles".
            var resName = "/res/xSanguo/sound/" + folder + "/" + musicName + ".assetBundles";
            if (string.IsNullOrEmpty(resName) || !isPlayEffect || resName.Contains( "FrostArrowLaunch1.wav"))
            {    //约定战斗中FrostArrowLaunch1.wav声音不播，先屏蔽技能,若以后不知道此事那么只屏蔽音乐播放
                // false means nothing was requested; true only means a load was requested, not
                // that the clip played.
                return false;
            }

            ObjectPoolMgr.Instance.Load(resName, (string error, UnityEngine.Object target) =>
            {
                if (error != null)
                {
                    Debuger.LogError(error);
                    return;
                }

                var clip = target as AudioClip;
                if (clip.IsNull())
                {
                    Debuger.LogError("load music error , resName="+ resName);
                    return;
                }

                // Lowers the background while this clip plays; DelayCallback sets it back to 1.
                SetBgMusicVolumn(0.3f);

                var effect = gameObject.AddComponent<AudioSource>();
                effect.clip = clip;
                effect.Play();
                effect.volume = 1.0f;

                var len = effect.clip.length;

                if (startCallback!=null)
                {
                    startCallback(len, effect);
                }

                MonoBehaviour.Destroy(effect, len);

                // The coroutine runs on UnitySingleton because MusicMgr cannot start coroutines
                // itself.
                UnitySingleton.Instance.StartCoroutine(DelayCallback(len, completeCallback));
            }, ObjectPoolType.ENEMY);

        }
        catch (Exception e)
        {
            Debuger.LogError(e);
            return false;
        }
        return true;
    }

    IEnumerator DelayCallback(float delay, Action callback)
    {
        yield return new WaitForSeconds(delay);
        // Sets the volume to 1 whatever it was before PlayMusic, then calls the completion
        // callback.
        SetBgMusicVolumn(1);
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// 播放公共特效音乐
    /// </summary>
    /// <param name="musicName"></param>
    public void PlayUIEffectMusic(string musicName, ObjectPoolType objectPoolType)
    {
        // Shares the common-sound path with the overload below, but loads into the given pool.
        string resName = "/res/xSanguo/sound/common/" + musicName + ".assetBundles";
        this.PlayEffectMusic(resName, objectPoolType);
    }
    /// <summary>
    /// 播放公共特效音乐
    /// </summary>
    /// <param name="musicName"></param>
    public void PlayUIEffectMusic(string musicName)
    {
        string resName = "/res/xSanguo/sound/common/" + musicName + ".assetBundles";
        this.PlayEffectMusic(resName);
    }
    /// <summary>
    /// 播放公共战斗音乐
    /// </summary>
    /// <param name="musicName"></param>
    public void PlayFightEffectMusic(string musicName)
    {
        // Fight sounds resolve under sound/fight and use PlayEffectMusic's default pool.
        string resName = "/res/xSanguo/sound/fight/" + musicName + ".assetBundles";
        this.PlayEffectMusic(resName);
    }
    /// <summary>
    /// 播放武将音乐
    /// </summary>
    /// <param name="musicName"></param>
    public void PlayHeroVoiceMusic(string musicName)
    {
        // Hero voices resolve under sound/hero and, like all effects, are skipped when
        // isPlayEffect is false.
        string resName = "/res/xSanguo/sound/hero/" + musicName + ".assetBundles";
        this.PlayEffectMusic(resName);
    }
    #endregion
}
