// Stand-in for the Unity engine: assets, Resources and AssetBundle, read from the host's data folder.
// A bundle is a folder of asset files; missing art is a blank placeholder.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] mBytes;

        public TextAsset(byte[] bytes)
        {
            mBytes = bytes;
        }

        public string text { get { return Encoding.UTF8.GetString(mBytes); } }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        // Reads the size from a PNG header; other data leaves the texture as it is.
        public bool LoadImage(byte[] data)
        {
            // Only PNG is recognised and only its size is read; Unity also takes JPG and decodes
            // the pixels.
            if (data != null && data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return true;
            }
            return false;
        }

        // The screen has no pixels to read, and a texture holds none to upload.
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }
    }

    internal static class AssetFiles
    {
        // Makes the asset of the requested type from the file that carries its name, if any.
        internal static Object Load(string folder, string name, Type type)
        {
            string file = Find(folder, name);
            if (type == null)
            {
                type = typeof(Object);
            }
            Object asset;
            if (typeof(GameObject).IsAssignableFrom(type) || (type == typeof(Object) && file != null && file.EndsWith(".prefab")))
            {
                if (file == null)
                {
                    return null;
                }
                // A prefab is a placeholder object, kept out of the scene as Unity keeps assets. It
                // is a model without clips: an Animation that plays nothing.
                GameObject go = new GameObject(name);
                GameObject.sRoots.Remove(go);
                go.AddComponent<Animation>();
                asset = go;
            }
            else if (file == null)
            {
                return null;
            }
            else if (typeof(Texture).IsAssignableFrom(type))
            {
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(File.ReadAllBytes(file));
                asset = t;
            }
            else if (typeof(AudioClip).IsAssignableFrom(type) || (type == typeof(Object) && IsAudio(file)))
            {
                asset = AudioClip.FromFile(file);
            }
            else
            {
                asset = new TextAsset(File.ReadAllBytes(file));
            }
            asset.name = Path.GetFileName(name);
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        private static bool IsAudio(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            return ext == ".wav" || ext == ".ogg" || ext == ".mp3";
        }

        internal static string Find(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            if (File.Exists(path))
            {
                return path;
            }
            string dir = Path.GetDirectoryName(path);
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir, Path.GetFileName(name) + ".*"))
                {
                    return f;
                }
            }
            return null;
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return AssetFiles.Load(Application.dataPath + "/Resources", path, systemTypeInstance);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Frees nothing, and the request only completes on the next frame; Unity unloads the
            // assets no longer referenced.
            return new AssetBundleRequest(null);
        }
    }

    public class AssetBundle : Object
    {
        private readonly string mFolder;

        private AssetBundle(string folder)
        {
            mFolder = folder;
            name = Path.GetFileName(folder);
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return Directory.Exists(path) ? new AssetBundle(path) : null;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(LoadFromFile(path));
        }

        public Object LoadAsset(string name, Type type)
        {
            return mDestroyed ? null : AssetFiles.Load(mFolder, name, type);
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            return new AssetBundleRequest(LoadAsset(name, type));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            // The argument is ignored, so assets already loaded stay alive, whereas Unity with
            // true destroys them too.
            DestroyImmediate(this);
        }
    }

    // An asynchronous request that completes on the frame after it was made.
    public class AssetBundleRequest : AsyncOperation
    {
        private readonly Object mAsset;
        private readonly int mFrame;

        internal AssetBundleRequest(Object asset)
        {
            mAsset = asset;
            mFrame = Time.frameCount;
        }

        public override bool isDone { get { return Time.frameCount > mFrame; } }

        /// <summary>
        /// Progress is fixed at 0.5 until done; Unity reports the real loading progress.
        /// </summary>
        public override float progress { get { return isDone ? 1f : 0.5f; } }

        public Object asset { get { return mAsset; } }
    }

    public class AssetBundleCreateRequest : AssetBundleRequest
    {
        internal AssetBundleCreateRequest(AssetBundle bundle) : base(bundle)
        {
        }

        public AssetBundle assetBundle { get { return (AssetBundle)asset; } }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }

        // A clip from a sound file; a PCM WAV header gives its length, other files are silent.
        internal static AudioClip FromFile(string file)
        {
            AudioClip clip = new AudioClip();
            byte[] b = File.ReadAllBytes(file);
            if (b.Length >= 44 && Encoding.ASCII.GetString(b, 0, 4) == "RIFF" && Encoding.ASCII.GetString(b, 36, 4) == "data")
            {
                int byteRate = BitConverter.ToInt32(b, 28);
                int dataSize = BitConverter.ToInt32(b, 40);
                clip.length = byteRate > 0 ? (float)dataSize / byteRate : 0f;
            }
            return clip;
        }
    }
}
