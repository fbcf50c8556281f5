/*
 * Captures what the attached camera renders into a blurred texture once, then shows that texture
 * in place of the live image. The first OnRenderImage with no texBlur builds it. Without image
 * effect or shader support the frame is copied unblurred; otherwise it is downsampled and blurred
 * over several passes. Later frames blit the stored texture until DropCapture destroys it, and the
 * next render then captures again.
 */
using UnityEngine;

public class BlurBackground : MonoBehaviour {
	
	public Shader blurShader = null;
	static Material material = null;
	public Texture texBlur;

	// Blur iterations - larger number means more blur.
	public int iterations = 3;
	
	// Blur spread for each iteration. Lower value means closer to original image
	public float blurSpread = 0.6f;
	
    static public BlurBackground Inst = null;
    void Awake() { Inst = this; }
    
	protected void OnEnable () {
    }
	
	protected void OnDisable () {
		if (material) {
			DestroyImmediate(material);
		}
	}
	
	// Performs one blur iteration.
	public void FourTapCone (RenderTexture source, RenderTexture dest, int iteration) {
		// Offsets widen with each pass: with blurSpread 0.6, pass 0 samples at ±0.5, pass 1 at
		// ±1.1 and pass 2 at ±1.7.
		float off = 0.5f + iteration * blurSpread;
		Graphics.BlitMultiTap (source, dest, material,
							   new Vector2(-off, -off),
							   new Vector2(-off,  off),
							   new Vector2( off,  off),
							   new Vector2( off, -off)
							);
	}

	// Downsamples the texture to a quarter resolution.
	private void DownSample4x (RenderTexture source, RenderTexture dest) {		
        float off = 1.0f;
		Graphics.BlitMultiTap (source, dest, material,
							   new Vector2(-off, -off),
							   new Vector2(-off,  off),
							   new Vector2( off,  off),
							   new Vector2( off, -off)
							);
	}

    void OnDestroy()
    {
        DropCapture();
    }

    public void DropCapture()
    {
        if (texBlur)
        {
            DestroyImmediate(texBlur);
        }
    }

    public void Capture()
    {
        // Renders the camera once into a throwaway target; OnRenderImage during that render does
        // the capture whenever texBlur is empty.
        RenderTexture temp_rt = RenderTexture.GetTemporary(Screen.width, Screen.height, 0);
        GetComponent<Camera>().targetTexture = temp_rt;
        GetComponent<Camera>().Render();
        GetComponent<Camera>().targetTexture = null;
        RenderTexture.ReleaseTemporary(temp_rt);
    }

    void CaptureRT(RenderTexture source)
	{
        // The active render texture is saved because the fallback path must make source active for
        // ReadPixels; it is restored at the end.
        RenderTexture oldRT = RenderTexture.active;

		// Initialize the material. 
		if (material == null)
        {
            // fastblur
			material = new Material (blurShader);
			material.hideFlags = HideFlags.DontSave;
		}

        if (!SystemInfo.supportsImageEffects || !blurShader || !material.shader.isSupported)
        {
            int w = source.width;
            int h = source.height;
            RenderTexture.active = source;
            Texture2D blur = new Texture2D(w, h);
            blur.ReadPixels(new Rect(0, 0, blur.width, blur.height), 0, 0);
            blur.Apply();
            texBlur = blur;
        }
        else
        {
            // A 1920x1080 source gives a 480x270 buffer.
            int sampleWidth = source.width / 4;
            int sampleHeight = source.height / 4;

            RenderTexture buffer = RenderTexture.GetTemporary(sampleWidth, sampleHeight, 0);

            // Downsample into the buffer for faster blurring and decrease blurriness
            DownSample4x(source, buffer);

            RenderTexture buffer2 = buffer;
            // Blur the content in the buffer several times for blur and glows
            for (int i = 0; i < iterations; i++)
            {
                RenderTexture buffer3 = RenderTexture.GetTemporary(sampleWidth, sampleHeight, 0);
                FourTapCone(buffer2, buffer3, i);
                // Each pass's input is released once blurred, including the first downsample
                // buffer, so only the newest temporary is held.
                RenderTexture.ReleaseTemporary(buffer2);
                buffer2 = buffer3;
            }

            // The final pass writes to a persistent texture rather than a temporary, since texBlur
            // outlives this call; the last temporary is released after it.
            RenderTexture tex = new RenderTexture(sampleWidth, sampleHeight, 0, RenderTextureFormat.Default);
            tex.Create();
            FourTapCone(buffer2, tex, iterations);
            texBlur = tex;

            RenderTexture.ReleaseTemporary(buffer2);
        }

        RenderTexture.active = oldRT;
	}

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (texBlur == null)
        {
            CaptureRT(source);
        }
        Graphics.Blit(texBlur, destination);
    }
}
