/*
 * Each frame writes GameMenu's money into this object's Text, looking up the menu on
 * ViewController only while it is unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour
{
    private GameMenu gm;

    void Update()
    {
        if (gm == null)
            gm = GameObject.Find("ViewController").GetComponent<GameMenu>();
        GetComponent<Text>().text = gm.money.ToString();
    }
}
