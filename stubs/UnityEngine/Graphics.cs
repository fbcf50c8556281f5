// Stand-in for the Unity engine: shaders, materials, renderers, render textures, lightmaps and the
// drawing calls. The parts hold their state; nothing is drawn, so blits and plugin events do no
// work.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, Shader> sShaders = new Dictionary<string, Shader>();

        // Every shader name is known; the same name gives the same shader.
        public static Shader Find(string name)
        {
            Shader s;
            if (!sShaders.TryGetValue(name, out s))
            {
                s = new Shader();
                s.name = name;
                sShaders[name] = s;
            }
            return s;
        }

        /// <summary>
        /// Always true in this stub; Unity reports false when the shader cannot run on the current
        /// graphics hardware.
        /// </summary>
        public bool isSupported { get { return true; } }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> mProps = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            mProps = new Dictionary<string, object>(source.mProps);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureScale
        {
            get
            {
                object v;
                return mProps.TryGetValue("_MainTex_ST", out v) ? (Vector2)v : Vector2.one;
            }
            set { mProps["_MainTex_ST"] = value; }
        }

        public void SetColor(string propertyName, Color value)
        {
            mProps[propertyName] = value;
        }

        public Color GetColor(string propertyName)
        {
            object v;
            return mProps.TryGetValue(propertyName, out v) ? (Color)v : Color.white;
        }

        public void SetTexture(string propertyName, Texture value)
        {
            mProps[propertyName] = value;
        }

        public Texture GetTexture(string propertyName)
        {
            object v;
            return mProps.TryGetValue(propertyName, out v) ? (Texture)v : null;
        }

        public bool SetPass(int pass)
        {
            // The pass number is ignored and nothing is activated; this gives true whenever a
            // shader is set, whereas Unity activates the given pass for drawing.
            return shader != null;
        }
    }

    public class Renderer : Component
    {
        private Material[] mShared = new Material[] { new Material(Shader.Find("Standard")) };
        private bool mOwnMaterials;

        public bool enabled { get; set; } = true;

        public int sortingOrder { get; set; }

        // The renderer's lightmap (-1 for none) and its place in it.
        public int lightmapIndex { get; set; } = -1;

        public Vector4 lightmapScaleOffset { get; set; }

        // As in Unity, reading material(s) gives this renderer its own copies of the shared ones.
        public Material[] materials
        {
            get
            {
                if (!mOwnMaterials)
                {
                    mOwnMaterials = true;
                    Material[] own = new Material[mShared.Length];
                    for (int i = 0; i < own.Length; i++)
                    {
                        own[i] = mShared[i] == null ? null : new Material(mShared[i]);
                    }
                    mShared = own;
                }
                return mShared;
            }
            set
            {
                mShared = value;
                mOwnMaterials = true;
            }
        }

        public Material material
        {
            get
            {
                Material[] m = materials;
                return m.Length > 0 ? m[0] : null;
            }
            set { materials = new Material[] { value }; }
        }

        internal override Component CloneFor(GameObject owner)
        {
            Renderer r = (Renderer)base.CloneFor(owner);
            r.mShared = (Material[])mShared.Clone();
            r.mOwnMaterials = false;
            return r;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform rootBone { get; set; }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            return s;
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        Default = 7
    }

    public class RenderTexture : Texture
    {
        private static readonly List<RenderTexture> sPool = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }

        public RenderTextureFormat format { get; set; }

        // The target the next draw goes to; null is the screen.
        public static RenderTexture active { get; set; }

        public bool Create()
        {
            // Nothing is allocated and success is always reported; Unity creates the texture on
            // the graphics device here.
            return true;
        }

        // Hands out a free pooled texture of the size, or a new one.
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0)
        {
            for (int i = 0; i < sPool.Count; i++)
            {
                RenderTexture t = sPool[i];
                if (t.width == width && t.height == height && t.depth == depthBuffer && t)
                {
                    sPool.RemoveAt(i);
                    return t;
                }
            }
            RenderTexture n = new RenderTexture(width, height, depthBuffer);
            n.Create();
            return n;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            // Released textures stay in this pool for good, while Unity frees temporary textures
            // left unused for a few frames.
            if (temp != null && !sPool.Contains(temp))
            {
                sPool.Add(temp);
            }
        }
    }

    // Textures hold no pixels, so blits copy nothing.
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest)
        {
        }

        public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets)
        {
        }
    }

    public static class GL
    {
        // Native rendering plugins are not loaded, so their events go nowhere.
        public static void IssuePluginEvent(int eventID)
        {
        }
    }

    // Editor drawing: the player draws no gizmos.
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawSphere(Vector3 center, float radius)
        {
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get { return true; } }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }

        public Texture2D lightmapDir { get; set; }
    }

    public enum LightmapsMode
    {
        NonDirectional = 0,
        CombinedDirectional = 1
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];

        public static LightmapsMode lightmapsMode { get; set; }
    }

    public sealed class StaticBatchingUtility
    {
        // Combining meshes only speeds up drawing, which the player does not do.
        public static void Combine(GameObject staticBatchRoot)
        {
        }
    }

    // A particle system: it plays from its creation for its delay, duration and particle lifetime.
    public class ParticleSystem : Component
    {
        private readonly float mStart = Time.time;

        public float duration { get; set; } = 5f;

        public float startDelay { get; set; }

        public float startLifetime { get; set; } = 5f;

        public bool isPlaying
        {
            // Looping is not modelled: with the default values the system stops playing 0 + 5 + 5
            // = 10 seconds after creation, whereas Unity's default looping system keeps playing
            // until stopped.
            get { return Time.time - mStart < startDelay + duration + startLifetime; }
        }
    }

    public class BoxCollider : Component
    {
        public bool isTrigger { get; set; }

        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;
    }
}
