// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): the host loads the scene once its progress has risen.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Host.activeScene };
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (Host.Scenes.ContainsKey(sceneName)) return Host.loading = new AsyncOperation { scene = sceneName };
            Host.Say("scene " + sceneName + " couldn't be loaded");
            return null;
        }
    }
}

namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone;
        public float progress;
        internal string scene;
    }
}
