// Stands in for the Unity engine's Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }
}
