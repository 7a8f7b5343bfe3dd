// Stands in for the Unity engine's Component: a part of a GameObject, which finds the other parts on it, above it and below it.
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // This object first, then up the parents.
        public T GetComponentInParent<T>()
        {
            for (Transform t = gameObject.transform; t != null; t = t.parent)
            {
                T found = t.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }
}
