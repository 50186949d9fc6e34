/*
 * Loads scenes from button clicks by fixed name.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class SimpleSceneLoader : MonoBehaviour
{
  public string nextSceneName = "SceneFive";
    /// <summary>
    /// Both handlers load the same scene, SceneFour.
    /// </summary>
    public void OnMyButtonClick()
    {
        SceneManager.LoadScene("SceneFour");
    }

    public void LoadlevelOne()
    {
        SceneManager.LoadScene("SceneFour");
    }

}
