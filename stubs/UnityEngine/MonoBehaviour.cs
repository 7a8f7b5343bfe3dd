// Stands in for the Unity engine's MonoBehaviour: a script on a GameObject, which can start coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        // As in Unity, the coroutine runs up to its first yield now; Time.Advance goes on with it.
        public void StartCoroutine(IEnumerator routine)
        {
            Time.Resume(routine);
        }
    }
}
