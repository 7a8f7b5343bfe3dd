// Stands in for the Unity engine's UI Image: the sprite a button shows.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
