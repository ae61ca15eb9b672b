/*
 * A mission card that, once BeBuildMission configures it, listens to GameMenu's buildEvent and
 * counts down builds of one type. When the count reaches zero, Update pays the reward, plays a
 * sound, unsubscribes and destroys the card.
 */
using UnityEngine;
using UnityEngine.Events;

public class Mission : MonoBehaviour
{
    public enum MissionType
    {
        Build
    }
    public AudioSource complete;

    /// <summary>
    /// Update ignores the mission until BeBuildMission has run.
    /// </summary>
    private bool set = false;

    private MissionType mType;
    private int quantity;
    private int buildingID;
    private int reward;

    private GameMenu gm;

    public void BeBuildMission(int buildID, int quant, int rwrd)
    {
        gm = GameObject.Find("ViewController").GetComponent<GameMenu>();
        mType = MissionType.Build;
        buildingID = buildID;
        quantity = quant;
        reward = rwrd;
        gm.buildEvent.AddListener(BuildAdjust);
        set = true;
    }

    private void BuildAdjust(int bType)
    {
        if (bType == buildingID)
        {
            quantity--;
        }
    }

    private void Update()
    {
        if (set)
        {
            switch (mType)
            {
                case MissionType.Build:
                    // For a quantity of 5 with type 0, the fifth house brings the count to 0, and
                    // the next frame pays 10,000.
                    if (quantity == 0)
                    {
                        gm.money += reward;
                        complete.Play();
                        gm.buildEvent.RemoveListener(BuildAdjust);
                        Destroy(gameObject);
                    }
                    break;
            }
        }
    }
}
