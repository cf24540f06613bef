// Stand-in for Unity's SceneManager: LoadScene takes effect at the end of the frame; the objects of the scene
// are destroyed and sceneLoaded is raised, on which whoever plays the engine's part builds the new scene.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        private static Scene active;

        private static string toLoad;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            toLoad = sceneName;
        }

        internal static void EndFrame()
        {
            if (toLoad == null)
            {
                return;
            }
            foreach (GameObject go in EngineLoop.objects.ToArray())
            {
                if (!go.persistent && go.transform.parent == null)
                {
                    go.DestroyNow();
                }
            }
            active = new Scene { name = toLoad };
            toLoad = null;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
