// Stand-in for the Unity engine: Camera. It holds its settings and does the screen, viewport and
// world conversions for an orthographic or perspective camera (camera scale ignored). Render draws
// no pixels; it runs the image effects of the camera's object on a blank picture.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public float farClipPlane { get; set; } = 1000f;

        public int cullingMask { get; set; } = -1;

        // The normalized viewport: (0, 0, 1, 1) is the whole screen.
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

        public RenderTexture targetTexture { get; set; }

        // The first enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.enabled && c.tag == "MainCamera")
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                Rect r = rect;
                return new Rect(r.x * w, r.y * h, r.width * w, r.height * h);
            }
        }

        public float aspect { get { return pixelRect.height == 0 ? 1f : pixelRect.width / pixelRect.height; } }

        /// <summary>
        /// This stub leaves farClipPlane unchanged, unlike Unity's CopyFrom, which copies all of
        /// the other camera's settings along with its transform and layer.
        /// </summary>
        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView;
            orthographic = other.orthographic;
            orthographicSize = other.orthographicSize;
            cullingMask = other.cullingMask;
            rect = other.rect;
            targetTexture = other.targetTexture;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
            gameObject.layer = other.gameObject.layer;
        }

        public Vector3 ScreenToViewportPoint(Vector3 p)
        {
            Rect r = pixelRect;
            return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 p)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z);
        }

        // z is the distance in front of the camera.
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            float halfHeight = HalfHeightAt(p.z);
            Vector3 local = new Vector3((p.x * 2f - 1f) * halfHeight * aspect, (p.y * 2f - 1f) * halfHeight, p.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float halfHeight = HalfHeightAt(local.z);
            if (halfHeight == 0)
            {
                return new Vector3(0.5f, 0.5f, local.z);
            }
            return new Vector3(local.x / (halfHeight * aspect) * 0.5f + 0.5f, local.y / halfHeight * 0.5f + 0.5f, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(p));
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(p));
        }

        private float HalfHeightAt(float distance)
        {
            if (orthographic)
            {
                return orthographicSize;
            }
            return distance * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
        }

        // Renders once: the image effects (OnRenderImage) of this object get a blank picture of the
        // target's size and the target texture.
        public void Render()
        {
            Rect r = pixelRect;
            RenderTexture source = RenderTexture.GetTemporary((int)r.width, (int)r.height, 24);
            foreach (MonoBehaviour mb in gameObject.GetComponents<MonoBehaviour>())
            {
                System.Reflection.MethodInfo m = mb.GetType().GetMethod("OnRenderImage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (m != null && mb.enabled)
                {
                    m.Invoke(mb, new object[] { source, targetTexture });
                }
            }
            RenderTexture.ReleaseTemporary(source);
        }
    }
}
