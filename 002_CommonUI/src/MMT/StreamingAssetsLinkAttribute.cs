using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using MMT;



namespace MMT
{
    public class StreamingAssetsLinkAttribute : PropertyAttribute
    {
        public StreamingAssetsLinkAttribute(System.Type a_type, string a_label)
        {
            this.LinkType = a_type;
            this.Label = a_label;
        }
        public System.Type LinkType { get; private set; }
        public string Label { get; private set; }
    }
}
