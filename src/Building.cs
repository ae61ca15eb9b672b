/*
 * Holds a placed building's type number and its title label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Building : MonoBehaviour
{
    public int bType;
    public Text title;
}
