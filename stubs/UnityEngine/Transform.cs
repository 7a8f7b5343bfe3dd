// Stands in for the Unity engine's Transform: only the parent and children of a GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform p)
        {
            parent = p;
            p.children.Add(this);
        }
    }
}
