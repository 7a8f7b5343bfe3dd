// Stands in for the Unity engine's UI Button: the host invokes onClick on a click while the button is interactable.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;
    }
}
