/*
 * Each frame casts a ray from the main camera through the mouse cursor against one physics layer.
 */
using UnityEngine;

public class BuildingSelection : MonoBehaviour
{
    public GameObject selected;

    void Start() {
    }
    void Update()
    {
        // Only bit 9 is set, so the raycast can hit only layer 9 colliders.
        int ground = 1 << 9;
        RaycastHit hit;

        Ray mouse = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(mouse, out hit, Mathf.Infinity, ground))
        {
        }
    }
}
