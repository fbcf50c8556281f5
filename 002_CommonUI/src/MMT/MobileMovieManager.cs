/*
 * While enabled, the component issues plugin event 7 at the end of each frame. The static Instance
 * points at the most recently awakened manager.
 */
using UnityEngine;
using System.Collections;

namespace MMT
{
    public class MobileMovieManager : MonoBehaviour
    {
        public static MobileMovieManager Instance;


        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            Instance = null;
        }

        void OnEnable()
        {
            // The coroutine is started by name so that OnDisable can stop it by the same name.
            StartCoroutine("DecodeCoroutine");
        }

        void OnDisable()
        {
            StopCoroutine("DecodeCoroutine");
        }

        IEnumerator DecodeCoroutine()
        {
            while (true)
            {
                yield return new WaitForEndOfFrame();
                
                GL.IssuePluginEvent(7);
            }
        }
    }
}
