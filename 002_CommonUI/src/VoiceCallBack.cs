using UnityEngine;

/// <summary>
/// The object the voice-chat SDK sends its answers to; made once when login starts.
/// </summary>
public class VoiceCallBack : MonoBehaviour
{
    private static VoiceCallBack sInstance;

    public static VoiceCallBack GetInstance()
    {
        if (sInstance == null)
        {
            GameObject go = new GameObject("VoiceCallBack");
            DontDestroyOnLoad(go);
            sInstance = go.AddComponent<VoiceCallBack>();
        }
        return sInstance;
    }

    void OnDestroy()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
    }
}
