/*
 * Holds a roaming flag that the two private interaction handlers clear and set again.
 */
using UnityEngine;

public class SimAI : MonoBehaviour
{

    public bool canRoam = true;

    void Update()
    {

    }

    private void onPlayerInteraction()
    {
        canRoam = false;
    }

    private void onPlayerInteractionEnd()
    {
        canRoam = true;
    }
}
