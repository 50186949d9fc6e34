// Stand-ins for the packages that the scripts use beside the engine: Unity UI's Slider, the
// SceneManager, TextMesh Pro's TMP_Text and the on-screen Joystick. Plain: they hold values, nothing is
// drawn, and no scene is written, so a loaded scene is empty.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "Untitled" };

        public static Scene GetActiveScene() => active;

        // Makes that scene active and unloads the current objects, with their pending Invokes and Destroys.
        public static void LoadScene(string sceneName)
        {
            foreach (var gameObject in GameObject.scene.ToArray())
            {
                Engine.Remove(gameObject);
            }
            Engine.invokes.Clear();
            Engine.destroys.Clear();
            active = new Scene { name = sceneName };
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}

// The finger's side, the example or a test, sets Horizontal.
public class Joystick : UnityEngine.MonoBehaviour
{
    public float Horizontal { get; set; }
}
