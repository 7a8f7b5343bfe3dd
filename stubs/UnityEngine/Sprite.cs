// Stands in for the Unity engine's Sprite: nothing is drawn here, so a sprite is a blank placeholder.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
