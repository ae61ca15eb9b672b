using UnityEngine;

/// <summary>
/// Carries the city's name from the new-city screen into the game view; it lives through every
/// scene load.
/// </summary>
public class GameController : MonoBehaviour
{
    public string cityName;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public void EnterGame()
    {
        // Loads the game view, build index 2, in place of every open scene.
        UnityEngine.SceneManagement.SceneManager.LoadScene(2, UnityEngine.SceneManagement.LoadSceneMode.Single);
    }
}
