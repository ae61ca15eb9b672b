/*
 * Builds each scene's objects in code and registers the builders as build indexes 0, 1 and 2.
 * Objects are made as roots in the order written, and Engine.Active follows that order, so it also
 * sets the order of Awake, Start and Update in each frame. GameViewScene wires every GameMenu
 * field and keeps the prefabs under an inactive root, where they wait to be copied.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The build's three scenes, made in code where Unity would load the editor's scene files, with
/// every field wired as the inspector would hold it.
/// </summary>
public static class Scenes
{
    // Starts the player afresh: the scene list filled, scene 0 loaded and its first frame run.
    public static void Start()
    {
        Engine.Reset();
        // An array index is the build index that LoadScene runs; GameController.EnterGame loads 2.
        SceneManager.scenes = new System.Action[] { MainMenuScene, NewCityScene, GameViewScene };
        SceneManager.LoadScene(0, LoadSceneMode.Single);
        // Loading only creates objects; this frame runs Awake and Start for scene 0.
        Engine.RunFrame();
    }

    static void MainMenuScene()
    {
        new GameObject("GameController").AddComponent<GameController>();
        new GameObject("MainMenu").AddComponent<MainMenu>();
    }

    static void NewCityScene()
    {
        Animator mayor = new GameObject("Mayor").AddComponent<Animator>();
        new GameObject("NewFileMenu").AddComponent<NewFileMenu>().mayor = mayor;
        new GameObject("InputName").AddComponent<InputField>();
    }

    static void GameViewScene()
    {
        GameMenu gm = new GameObject("ViewController").AddComponent<GameMenu>();
        gm.buttonPress = Child<AudioSource>(gm.gameObject, "ButtonPress");
        gm.purchase = Child<AudioSource>(gm.gameObject, "Purchase");
        gm.error = Child<AudioSource>(gm.gameObject, "Error");
        gm.popUpMenu = new GameObject("PopUpMenu");
        gm.buildMenu = new GameObject("BuildMenu");
        gm.buildingTypeSelector = Child<Dropdown>(gm.buildMenu, "Type");
        gm.buildingNameInput = Child<InputField>(gm.buildMenu, "Name");
        gm.openMenu = new GameObject("OpenMenu");
        // Before the labels, so that a mission's reward shows in the same frame it is paid.
        gm.missionBin = new GameObject("MissionBin");
        gm.cityName = new GameObject("CityName").AddComponent<Text>();

        GameObject prefabs = new GameObject("Prefabs");
        // Inactive, so Engine.Active skips the whole subtree: the prefabs get no Awake or Update,
        // and GameObject.Find cannot reach them.
        prefabs.SetActive(false);
        Mission mission = Child<Mission>(prefabs, "Mission");
        Child<Text>(mission.gameObject, "Title");
        Child<Text>(mission.gameObject, "Message");
        mission.complete = Child<AudioSource>(mission.gameObject, "Complete");
        // Title and Message are made in that order, so a copy's title is child 0 and its message
        // child 1, which is how the tests read them.
        gm.missionPrefab = mission.gameObject;
        gm.home = new GameObject[] { BuildingPrefab(prefabs, "Home") };
        gm.shop = new GameObject[] { BuildingPrefab(prefabs, "Shop") };
        gm.serve = new GameObject[] { BuildingPrefab(prefabs, "Service") };

        new GameObject("Environment");
        new GameObject("Money").AddComponent<Text>().gameObject.AddComponent<Money>();
        new GameObject("Population").AddComponent<Text>().gameObject.AddComponent<Population>();
        CostDisplay cost = new GameObject("Cost").AddComponent<CostDisplay>();
        cost.cost = cost.gameObject.AddComponent<Text>();
        // Starts at the entry-0 price because the dropdown starts at 0, and setting the same value
        // fires no change.
        cost.cost.text = "$200,000";
        gm.buildingTypeSelector.onValueChanged.AddListener(cost.UpdateCost);
        new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<BuildingSelection>();
        new GameObject("SimAI").AddComponent<SimAI>();
    }

    static GameObject BuildingPrefab(GameObject prefabs, string name)
    {
        Building building = Child<Building>(prefabs, name);
        building.title = Child<Text>(building.gameObject, "Title");
        return building.gameObject;
    }

    static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject child = new GameObject(name);
        // SetParent takes the new object off Engine.roots, so it is listed only under parent and
        // follows parent's active state.
        child.transform.SetParent(parent.transform);
        return child.AddComponent<T>();
    }
}
