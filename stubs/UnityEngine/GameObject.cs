// Stands in for the Unity engine's GameObject: an object in the scene holding components, with a place among parents and children.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject()
        {
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // This object first, then its descendants, depth first in child order.
        public T[] GetComponentsInChildren<T>()
        {
            return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        // Calls the named method on every MonoBehaviour of this object that has one, as Unity calls Start.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
            {
                behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
            }
        }
    }
}
