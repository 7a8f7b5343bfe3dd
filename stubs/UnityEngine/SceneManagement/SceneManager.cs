// Stands in for the Unity engine's SceneManager: no scene is drawn here, loading one tells the host its name.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static event Action<Scene> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            sceneLoaded?.Invoke(new Scene { name = sceneName });
        }
    }
}
