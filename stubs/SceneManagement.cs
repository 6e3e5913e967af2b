// Stands in for the engine: loading scenes by name. The host's part fills each scene as it loads,
// through sceneLoaded.
using System;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A loaded scene.
    /// </summary>
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// How a scene was loaded.
    /// </summary>
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    /// <summary>
    /// Loads a scene at the end of the frame, in place of every object of the one before.
    /// </summary>
    public static class SceneManager
    {
        static Scene active;
        internal static string loading;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            loading = sceneName;
        }

        internal static void Loaded(string sceneName)
        {
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
