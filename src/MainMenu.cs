/*
 * Loads scene index 1, replacing all currently loaded scenes.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public void GoToSceneNewFile()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(1, UnityEngine.SceneManagement.LoadSceneMode.Single);
    }
}
