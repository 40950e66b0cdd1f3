// Stand-in for the Unity engine's Transform: parent, children and local position.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Transform mParent;

        public Vector3 localPosition;

        public Transform parent
        {
            get { return mParent; }
            // Keeps localPosition; Unity instead adjusts it to keep the world position.
            set
            {
                if (mParent != null)
                {
                    mParent.mChildren.Remove(this);
                }
                mParent = value;
                if (value != null)
                {
                    value.mChildren.Add(this);
                }
            }
        }
    }
}
