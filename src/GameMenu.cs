/*
 * Runs the in-game menus, the player's money and population, and the building flow. Start copies
 * the city name from the GameController object, hides both menus and posts four build missions.
 * The Show and Hide methods swap which of the open button, pop-up and build menu is active.
 * MakeBuilding charges by type, spawns the first prefab of the matching array under the
 * Environment object, and raises buildEvent so that listening missions can count the build.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMenu : MonoBehaviour
{
    public GameObject [] home;
    public GameObject [] shop;
    public GameObject [] serve;

    public GameObject popUpMenu;
    public GameObject buildMenu;

    public GameObject openMenu;

    public GameObject missionBin;
    public GameObject missionPrefab;

    public Dropdown buildingTypeSelector;
    public InputField buildingNameInput;

    public Text cityName;

    public BuildEvent buildEvent;
    private GameController gc;

    public AudioSource buttonPress;
    public AudioSource purchase;
    public AudioSource error;

    public int money = 2000000;
    public int population = 1;

    void Start()
    {
        // This must exist before the PostMission calls below, because BeBuildMission adds its
        // listener to buildEvent.
        buildEvent = new BuildEvent();
        gc = GameObject.Find("GameController").GetComponent<GameController>();
        popUpMenu.SetActive(false);
        buildMenu.SetActive(false);
        cityName.text = gc.cityName;

        // The second and third missions both count type 1 builds, so one type 1 building lowers
        // both counters.
        Mission m = PostMission("Build your first 5 houses", "Click \"menu\", and hit construct to build a house. Then click to place the house.");
        m.BeBuildMission(0, 5, 10000);
        Mission m2 = PostMission("Make REAL money", "Build an office for people to work at. Pick OFFICE on the build menu to build an office.");
        m2.BeBuildMission(1, 1, 10000);
        Mission m3 = PostMission("We need to eat!", "Create a super market.");
        m3.BeBuildMission(1, 1, 10000);
        Mission m4 = PostMission("Crime rates are high... probably", "Buil a police station to protect the peace.");
        m4.BeBuildMission(2, 1, 15000);
    }

    public void ShowPopUp()
    {
        buttonPress.Play();
        popUpMenu.SetActive(true);
        openMenu.SetActive(false);
    }

    public void HidePopUp()
    {
        buttonPress.Play();
        popUpMenu.SetActive(false);
        openMenu.SetActive(true);
    }

    public void ShowBuild()
    {
        buttonPress.Play();
        popUpMenu.SetActive(false);
        buildMenu.SetActive(true);
    }

    public void HideBuild()
    {
        buttonPress.Play();
        buildMenu.SetActive(false);
        popUpMenu.SetActive(true);
    }

    public void MakeBuilding()
    {
        int bType = buildingTypeSelector.value;
        string bName = buildingNameInput.text;

        int cost = 0;
        // Type 0 costs 200,000 and types 1 and 2 cost 150,000, matching the CostDisplay labels.
        if (bType == 0)
            cost = 200000;
        else if (bType == 1 || bType == 2) 
            cost = 150000;

        // With the starting 2,000,000, ten houses at 200,000 each spend it all, and an eleventh
        // only plays the error sound.
        if (money >= cost)
        {
            money -= cost;
            buildMenu.SetActive(false);
            purchase.Play();
            // The form is reset after bType and bName have already been read, ready for the next
            // build.
            buildingTypeSelector.value = 0;
            buildingNameInput.text = "";

            GameObject newBuilding = null;
            if (bType == 0)
            {
                newBuilding = Instantiate(home[0], GameObject.Find("Environment").transform);
                // Each house adds 4 people, so five houses take population from 1 to 21.
                population += 4;
            }
            else if (bType == 1)
                newBuilding = Instantiate(shop[0], GameObject.Find("Environment").transform);
            else if (bType == 2)
                newBuilding = Instantiate(serve[0], GameObject.Find("Environment").transform);

            Building temp = newBuilding.GetComponent<Building>();
            temp.bType = bType;
            temp.title.text = bName;
            // This is raised only after the building is set up, and each Mission listener
            // decrements its count when the type matches.
            buildEvent.Invoke(bType);
        }
        else
            error.Play();
    }

    /// <summary>
    /// The prefab needs Text components on its first two children for the title and message, and a
    /// Mission component on its root.
    /// </summary>
    public Mission PostMission(string title, string msg)
    {
        GameObject temp = Instantiate(missionPrefab, missionBin.transform);
        temp.transform.GetChild(0).gameObject.GetComponent<Text>().text = title;
        temp.transform.GetChild(1).gameObject.GetComponent<Text>().text = msg;

        return temp.GetComponent<Mission>();
    }
}
