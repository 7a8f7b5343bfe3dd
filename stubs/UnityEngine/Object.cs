// Stands in for the Unity engine's Object: every engine object has its own instance ID.
namespace UnityEngine
{
    public class Object
    {
        static int lastID;
        readonly int instanceID = ++lastID;

        public int GetInstanceID()
        {
            return instanceID;
        }
    }
}
