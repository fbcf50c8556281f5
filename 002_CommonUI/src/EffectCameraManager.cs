/*
 * Hands out up to 32 extra UI-effect cameras, each tied to one bit of MapCamera. NewCamera claims
 * the lowest free bit and copies a reference camera. It limits the copy to layer 12 and offsets it
 * by its id so views stay apart. ReleaseCamera clears the bit by reading the id back from the
 * object's name. Instance finds or creates the manager object on first access, and marks it to
 * survive scene loads only when it creates it.
 */
using UnityEngine;

public class EffectCameraManager : MonoBehaviour {
    public const string CAMERA_PREFIX = "MFUIEffectCamera";
    public const int MFUI_EFFECT_LAYER = 12;
    public const int EFFECT_CAMERAID_MAX = 32;
    
    private int MapCamera = 0;
    public Camera referceneCamera;
    static EffectCameraManager instance = null;
    static public EffectCameraManager Instance{
        get{
            if(instance == null){
                GameObject instanceObject = GameObject.Find("EffectCameraManager");
                if(instanceObject == null){
                    instanceObject = new GameObject("EffectCameraManager");
                    DontDestroyOnLoad(instanceObject);
                    instance = instanceObject.AddComponent<EffectCameraManager>();
                }else{
                    instance =  instanceObject.GetComponent<EffectCameraManager>();
                }
            }
            return instance;
        }
    }
    
    private int reqUnusedCameraId()
    {
        for(int i=0;i<EFFECT_CAMERAID_MAX;i++)
        {
            // With MapCamera 0b0111, ids 0 to 2 are taken, so this sets bit 3 and returns 3.
            if( (MapCamera & (1<<i)) == 0 )
            {
                MapCamera |= (1<<i);
                return i;
            }            
        }
        // Returning the maximum signals that all 32 bits are already set.
        return EFFECT_CAMERAID_MAX;
    }
  
    public Camera NewCamera()
    {
        int unusedCameraId = reqUnusedCameraId();
            
        if( unusedCameraId == EFFECT_CAMERAID_MAX)
        {
            Debug.LogError("Could not alloc camera more than " + EFFECT_CAMERAID_MAX);
            return null;
        }
        GameObject camera = new GameObject(CAMERA_PREFIX + unusedCameraId );
        // Parenting to the manager makes the offsets below relative to its position, and the
        // cameras go wherever the manager goes.
        camera.transform.parent = transform;
        Camera effectCamera = camera.AddComponent<Camera>();

        // 防止与英雄展示等3D Camera的渲染冲突
        camera.AddComponent<HeroCameraDisable>();

        if (referceneCamera == null)
        {
        effectCamera.CopyFrom(Util.UIEffectCamera);
        }
        else
        {
            effectCamera.CopyFrom(referceneCamera);
        }

        effectCamera.cullingMask = 1<<MFUI_EFFECT_LAYER;
        camera.layer = MFUI_EFFECT_LAYER;
        float rate_screen = MFUI.UIStage.SCREEN_HEIGHT*MFUI.UIStage.Instance.StageScale/Screen.height;
        // If the stage's scaled height is 640 and the screen is 720 tall, rate_screen is 0.889 and
        // the size grows by a factor of 1.125.
        effectCamera.orthographicSize /= rate_screen;
        // Each camera sits three orthographic sizes (one and a half view heights) above the
        // previous id, so their views never overlap.
        camera.transform.localPosition = Vector3.zero;
        camera.transform.Translate(Vector3.up * effectCamera.orthographicSize* unusedCameraId*3);
        return effectCamera;
    }
    
    public void ReleaseCamera(Camera effectCamera)
    {
        // Reads the id from the name suffix, so "MFUIEffectCamera7" gives 7. The bit is cleared, so
        // releasing an id twice leaves it free.
        int unusedCameraId = int.Parse(effectCamera.name.Remove(0, CAMERA_PREFIX.Length));
        MapCamera =  MapCamera & ~( 1<<unusedCameraId );
        effectCamera.enabled = false;
        Destroy( effectCamera.gameObject );
    }
    
    // Use this for initialization
    void Start () {
    
    }
    
    // Update is called once per frame
    void Update () {
    
    }
}
