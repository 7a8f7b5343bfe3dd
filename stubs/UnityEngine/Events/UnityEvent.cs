// Stands in for the Unity engine's UnityEvent: the listeners a button's click calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (Action call in listeners)
            {
                call();
            }
        }
    }
}
