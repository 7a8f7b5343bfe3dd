// Stands in for the Unity engine's Mathf.
namespace UnityEngine
{
    public static class Mathf
    {
        public static int Clamp(int value, int min, int max)
        {
            // Throws when min exceeds max, unlike Unity, which does not.
            return System.Math.Clamp(value, min, max);
        }
    }
}
