/*
 * Wraps one MobileMovieTexture and one camera, both held in static fields. Each instance's Start
 * overwrites the shared texture. The static Play and Stop do nothing until a Start has run. Finish
 * events are forwarded to a Lua callback.
 */
using MMT;
using UnityEngine;

public class MovieTextureCtrl : MonoBehaviour
{

    private static Camera mCamera;
    private static MMT.MobileMovieTexture mMovieTexture = null;

    /// <summary>
    /// Reads and writes the shared static texture, not one owned by this instance.
    /// </summary>
    public int LoopCount
    {
        get
        {
            return mMovieTexture.LoopCount;
        }
        set
        {
            mMovieTexture.LoopCount = value;
        }
    }

    private void Start()
    {
        mMovieTexture = GetComponent<MMT.MobileMovieTexture>();
        if (mMovieTexture == null)
        {
            mMovieTexture = gameObject.AddComponent<MMT.MobileMovieTexture>();
        }
        mMovieTexture.PlayAutomatically = false;
        mMovieTexture.onFinished += OnFinished;

        if (mCamera == null)
        {
            GameObject movieTextureObj =
                GameObject.Find("MobileMovieTexture/MovieTextureCamera");
            mCamera = movieTextureObj.GetComponent<Camera>();
        }
    }

    public static Camera Get()
    {
        return mCamera;
    }

    public static void SetViewport(Rect rect)
    {
        mCamera.rect = rect;
    }

    public static void Play(string path, bool loop, float stopTime = -1)
    {
        if (mMovieTexture == null)
        {
            return;
        }

        mMovieTexture.Path = path;
        // Looping maps to a LoopCount of -1; otherwise it is 1.
        mMovieTexture.LoopCount = loop ? -1 : 1;
        mMovieTexture.StopTime = stopTime;

        Play();
    }

    static void Play()
    {
        if (mMovieTexture == null)
        {
            return;
        }
        // Stops any clip that is playing before the new path starts.
        Stop();
        mMovieTexture.Play();
    }

    public static void Stop()
    {
        if (mMovieTexture == null)
        {
            return;
        }
        if (mMovieTexture.IsPlaying)
        {
            mMovieTexture.Stop();
        }
    }

    static SLua.LuaFunction LuaCallback;
    public static void SetFinishCallback(SLua.LuaFunction callback)
    {
        LuaCallback = callback;
    }

    void OnFinished(MMT.MobileMovieTexture sender)
    {
        if (LuaCallback != null)
            LuaCallback.vcall(true);
    }

    /// <summary>
    /// Removes the manager, the texture and this component. The GameObject itself is kept.
    /// </summary>
    public void Destroy()
    {
        Stop();

        if (MobileMovieManager.Instance != null)
            Destroy(MobileMovieManager.Instance);

        Destroy(mMovieTexture);
        Destroy(this);
    }

}
