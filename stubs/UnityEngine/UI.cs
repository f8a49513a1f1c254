// Stand-in for Unity's UI widgets, scene manager and the two namespaces the scripts import but
// do not use (not Unity's code). No scene files exist, so a loaded scene starts empty.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class Slider : Behaviour
    {
        float current;
        public float minValue;
        public float maxValue = 1;
        public float value { get => current; set => current = System.Math.Clamp(value, minValue, maxValue); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static string activeScene = "";

        public static Scene GetActiveScene() => new Scene { name = activeScene };

        /// <summary>Switches at the end of the frame: every object not kept by DontDestroyOnLoad goes.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { scene = sceneName };
            Engine.loading.Add(op);
            return op;
        }
    }
}

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal string scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.AI { }

namespace UnityEngine.Video { }
