// Stand-in for the Unity engine's UI and scene modules: what the game's scripts set and call.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Text : Component
    {
        public string text;
    }

    public class CanvasScaler : Component
    {
        public float matchWidthOrHeight;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The load happens at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
