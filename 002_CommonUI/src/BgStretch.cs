/*
 * Builds a background sprite from an image read through an Android Java helper, and shrinks it on
 * screens narrower than a set aspect. CreateBackground loads the texture, sizes the sprite and
 * attaches a BgStretch whose minRatio is the screen aspect at creation. Each later resize marks
 * the component dirty, and the next Update rescales from the scale captured in Awake.
 */
using UnityEngine;

public class BgStretch : MonoBehaviour
{
	public float minRatio;
	public Vector3 originScale;

	// 每次屏幕分辨率变化的时候，都会被dirty
	private bool isDirty = true;

	public static byte[] getAssetData(string path)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.galdenor.xsanguo.XSanguoUtils"))
		{
			byte[] size = jc.CallStatic<byte[]>("getAssetData", path);
			return size;
		}
	}

	public static Texture2D LoadImg(string path)
	{
		byte[] data = null;
		data = getAssetData(path);
		// LoadImage replaces these starting dimensions with those of the decoded image.
		Texture2D tex = new Texture2D(512, 512, TextureFormat.RGB24, false);
		tex.LoadImage(data);
		return tex;
	}

	public static GameObject CreateBackground(string imgfile)
	{
		Texture2D tex = LoadImg(imgfile);

		GameObject obj = new GameObject(imgfile);
		SpriteRenderer renderer = obj.AddComponent<SpriteRenderer>();
		renderer.sortingOrder = -1;
		Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
		renderer.sprite = sprite;
		obj.layer = Util.UIRoot.gameObject.layer;

		// 背景的高度达到屏幕高度。
		float scale = 200.0f * ((float)Screen.width / Screen.height) / tex.width;

		// For a 1920x1080 screen and a 1024-wide texture, scale = 200 * 1.778 / 1024 ≈ 0.347.
		obj.transform.localScale = new Vector3(scale, scale, 1);

		// Adding the component runs Awake at once, and Awake captures the scale set just above as
		// originScale, so the scale must be set first.
		BgStretch stretched = obj.AddComponent<BgStretch>();
		stretched.minRatio = (float)Screen.width / Screen.height;

		return obj;
	}

	void Awake()
	{
		originScale = transform.localScale;
	}

	void Start()
	{
		if (minRatio == 0)
		{
			minRatio = 16.0f / 9.0f;
		}

		UICamera.onScreenResize += ScreenSizeChanged;
		Update();
	}

	void OnDestroy()
	{
		UICamera.onScreenResize -= ScreenSizeChanged;
	}

	private void ScreenSizeChanged()
	{
		isDirty = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isDirty) {
			float ratio = (float)Screen.width / Screen.height;
			if (ratio < minRatio) {
				// At 4:3 (1.333) with minRatio 1.778, the scale becomes originScale * 0.75.
				transform.localScale = originScale * (ratio / minRatio);
			} else {
				transform.localScale = originScale;
			}

			isDirty = false;
		}
	}
}
