// Stand-in for SleekRender, a post-processing effect for the camera. Its settings are held; since
// nothing is drawn, the effect passes the picture on unchanged.
using UnityEngine;

namespace SleekRender
{
    public class SleekRenderSettings : Object
    {
    }

    public class SleekRenderPostProcess : MonoBehaviour
    {
        public SleekRenderSettings settings;

        private void OnRenderImage(RenderTexture source, RenderTexture target)
        {
            Graphics.Blit(source, target);
        }
    }
}
