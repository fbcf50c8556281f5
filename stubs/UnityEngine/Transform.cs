// Stand-in for the Unity engine: Transform, which holds the hierarchy and the object's placement.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Transform mParent;

        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value); }
        }

        public int childCount { get { return mChildren.Count; } }

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (mParent == p)
            {
                return;
            }
            Vector3 world = position;
            if (mParent != null)
            {
                mParent.mChildren.Remove(this);
            }
            else
            {
                GameObject.sRoots.Remove(gameObject);
            }
            mParent = p;
            if (p != null)
            {
                p.mChildren.Add(this);
            }
            else if (!gameObject.mDestroyed)
            {
                GameObject.sRoots.Add(gameObject);
            }
            // Only the world position is kept; Unity also keeps the world rotation and scale when
            // worldPositionStays is true.
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public Vector3 position
        {
            get
            {
                if (mParent == null)
                {
                    return localPosition;
                }
                return mParent.TransformPoint(localPosition);
            }
            set
            {
                localPosition = mParent == null ? value : mParent.InverseTransformPoint(value);
            }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
            set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            return position + rotation * Vector3.Scale(lossyScale, p);
        }

        public Vector3 TransformDirection(Vector3 d)
        {
            return rotation * d;
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            Vector3 d = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }

        public void Translate(Vector3 v)
        {
            // The move is added to the local position as it is, whereas Unity's Translate moves
            // along the object's own axes by default.
            localPosition += v;
        }

        public void Rotate(Vector3 euler)
        {
            localRotation = localRotation * Quaternion.Euler(euler);
        }

        public IEnumerator GetEnumerator()
        {
            return mChildren.ToArray().GetEnumerator();
        }

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
        }
    }
}
