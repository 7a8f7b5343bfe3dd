// Stands in for the Unity engine's clock: the host advances it, and the coroutines whose wait has passed go on.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float time;
        static readonly List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add((time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), routine));
            }
        }

        public static void Advance(float seconds)
        {
            time += seconds;
            // This resumes a routine again while it stays due, whereas Unity resumes each once per
            // frame.
            while (waiting.Any(w => w.due <= time))
            {
                var next = waiting.Where(w => w.due <= time).OrderBy(w => w.due).First();
                waiting.Remove(next);
                Resume(next.routine);
            }
        }
    }
}
