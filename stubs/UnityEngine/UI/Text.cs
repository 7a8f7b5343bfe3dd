// Stands in for the Unity engine's UI Text: what a label shows.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public int fontSize;
    }
}
