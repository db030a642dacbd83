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
        public static AsyncOperation LoadSceneAsync(string sceneName) => Host.loading = new AsyncOperation { scene = sceneName };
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
