using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, with no key held, and builds its objects in code.
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene("Test");
        Engine.Frame();
    }

    protected static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject;
    }

    // With a 1 x 1 BoxCollider2D.
    protected static Rigidbody2D MakeBody(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        var gameObject = Make(name, x, y, tag);
        gameObject.AddComponent<BoxCollider2D>();
        return gameObject.AddComponent<Rigidbody2D>();
    }

    protected static void Play(int frames, params KeyCode[] held)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(held);
        }
    }
}
