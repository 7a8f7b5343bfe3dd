// Stands in for the Unity engine's WaitForSeconds: a coroutine that yields it goes on once that time has passed on Time's clock.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
