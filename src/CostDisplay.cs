/*
 * Sets a price label from a building type index; other indexes leave the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class CostDisplay : MonoBehaviour
{
    public Text cost;
    public void UpdateCost(int bType)
    {
        if (bType == 0)
            cost.text = "$200,000";
        else if (bType == 1 || bType == 2)
            cost.text = "$150,000";
    }
}
