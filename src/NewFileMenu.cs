/*
 * Starts the mayor's dance animation, and on request stores the typed city name on the
 * GameController before entering the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewFileMenu : MonoBehaviour
{
    public Animator mayor;
    private GameController gc;

    public void Start()
    {
        gc = GameObject.Find("GameController").GetComponent<GameController>();
        mayor.SetBool("Dance", true);
    }

    public void GoToSceneGameView()
    {
        gc.cityName = GameObject.Find("InputName").GetComponent<InputField>().text;
        gc.EnterGame();
    }

}
