/*
 * Each test starts the player afresh with Scenes.Start and reaches the game view through EnterCity
 * where needed. It then calls GameMenu's handlers and sets its controls directly, running
 * Engine.RunFrame where an Awake, Start or Update must take effect. Engine, SceneManager and
 * AudioSource keep static state across tests, so the assembly turns off parallel runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the play host joins it: its scenes, the engine's frames and the handlers that
// the player's clicks call.
public class GameTests
{
    static T Find<T>(string name)
    {
        // Throws NullReferenceException when no active object has that name, which fails the test
        // at that point.
        return GameObject.Find(name).GetComponent<T>();
    }

    static GameMenu EnterCity(string city)
    {
        Find<MainMenu>("MainMenu").GoToSceneNewFile();
        Engine.RunFrame();
        Find<InputField>("InputName").text = city;
        Find<NewFileMenu>("NewFileMenu").GoToSceneGameView();
        Engine.RunFrame();
        // Emptied so that later sound checks see only what the test itself triggers.
        AudioSource.played.Clear();
        return Find<GameMenu>("ViewController");
    }

    static void Construct(GameMenu gm, int bType)
    {
        gm.buildingTypeSelector.value = bType;
        gm.MakeBuilding();
        Engine.RunFrame();
    }

    static List<string> MissionTitles(GameMenu gm)
    {
        var titles = new List<string>();
        // Each mission copy's first child is its title text, as Scenes builds the prefab.
        foreach (Transform mission in gm.missionBin.transform.children)
            titles.Add(mission.GetChild(0).GetComponent<Text>().text);
        return titles;
    }

    [Fact]
    public void NewLoadsTheNewCitySceneWhereTheMayorDances()
    {
        Scenes.Start();
        Find<MainMenu>("MainMenu").GoToSceneNewFile();
        Engine.RunFrame();

        Assert.Equal(1, SceneManager.buildIndex);
        Assert.True(Find<Animator>("Mayor").GetBool("Dance"));
    }

    [Fact]
    public void TheTypedNameReachesTheGameViewThroughOneGameController()
    {
        Scenes.Start();
        GameController first = Find<GameController>("GameController");
        GameMenu gm = EnterCity("Springfield");

        Assert.Equal(2, SceneManager.buildIndex);
        Assert.Equal("Springfield", gm.cityName.text);
        // Same and Single together show that the scene-0 controller lived through both loads and
        // that no second one exists.
        Assert.Same(first, Find<GameController>("GameController"));
        Assert.Single(Engine.Active().FindAll(g => g.GetComponent<GameController>() != null));
    }

    static (bool, bool, bool) Panels(GameMenu gm)
    {
        return (gm.popUpMenu.activeSelf, gm.buildMenu.activeSelf, gm.openMenu.activeSelf);
    }

    [Fact]
    public void MenuButtonsShowAndHideTheirPanelsWithTheButtonSound()
    {
        Scenes.Start();
        GameMenu gm = EnterCity("A");
        gm.ShowPopUp();
        Assert.Equal((true, false, false), Panels(gm));
        gm.ShowBuild();
        Assert.Equal((false, true, false), Panels(gm));
        gm.HideBuild();
        Assert.Equal((true, false, false), Panels(gm));
        gm.HidePopUp();
        Assert.Equal((false, false, true), Panels(gm));
        // Each of the four handlers is expected to play buttonPress exactly once.
        Assert.Equal(new[] { gm.buttonPress, gm.buttonPress, gm.buttonPress, gm.buttonPress }, AudioSource.played);
    }

    [Fact]
    public void ABuildingCostsItsPriceAndOnlyAHomeAddsPeople()
    {
        Scenes.Start();
        GameMenu gm = EnterCity("A");
        Transform environment = GameObject.Find("Environment").transform;
        int[] prices = { 200000, 150000, 150000 };
        // Counting down, the money falls by prices[2] = 150000, then prices[1] = 150000, then
        // prices[0] = 200000, and the population of 5 is checked after the one home.
        for (int bType = 2; bType >= 0; bType--)
        {
            int money = gm.money;
            gm.buildingTypeSelector.value = bType;
            gm.buildingNameInput.text = "B" + bType;
            gm.MakeBuilding();

            Assert.Equal(money - prices[bType], gm.money);
            Building built = environment.GetChild(environment.childCount - 1).GetComponent<Building>();
            Assert.Equal((bType, "B" + bType), (built.bType, built.title.text));
            Assert.Same(built.transform.GetChild(0).GetComponent<Text>(), built.title);
            // After each build the form is expected back at entry 0, with an empty name and the
            // entry-0 price.
            Assert.Equal((0, "", "$200,000"), (gm.buildingTypeSelector.value, gm.buildingNameInput.text, Find<Text>("Cost").text));
            Assert.Equal(gm.purchase, AudioSource.played[AudioSource.played.Count - 1]);
        }
        Assert.Equal(5, gm.population);

        // One below the home price of 200000, and the dropdown is back at the home entry. The
        // build must fail with only the error sound and leave money, population and the three
        // buildings unchanged.
        gm.money = 199999;
        AudioSource.played.Clear();
        gm.MakeBuilding();
        Assert.Equal(new[] { gm.error }, AudioSource.played);
        Assert.Equal((199999, 5, 3), (gm.money, gm.population, environment.childCount));
    }

    [Fact]
    public void TheCostLabelFollowsTheChosenType()
    {
        Scenes.Start();
        GameMenu gm = EnterCity("A");
        Text cost = Find<Text>("Cost");
        gm.buildingTypeSelector.value = 2;
        Assert.Equal("$150,000", cost.text);
        gm.buildingTypeSelector.value = 0;
        Assert.Equal("$200,000", cost.text);
        // Entry 7 lies outside the dropdown's three entries; the label is expected to show
        // $200,000, the same as for entry 0.
        gm.buildingTypeSelector.value = 7;
        Assert.Equal("$200,000", cost.text);
    }

    [Fact]
    public void MissionsCountTheirOwnTypeAndPayOnce()
    {
        Scenes.Start();
        GameMenu gm = EnterCity("A");
        Assert.Equal(new[] { "Build your first 5 houses", "Make REAL money", "We need to eat!", "Crime rates are high... probably" }, MissionTitles(gm));
        Assert.Equal("Create a super market.", gm.missionBin.transform.GetChild(2).GetChild(1).GetComponent<Text>().text);

        for (int i = 0; i < 4; i++)
            Construct(gm, 0);
        Construct(gm, 2);
        Assert.Equal(new[] { "Build your first 5 houses", "Make REAL money", "We need to eat!" }, MissionTitles(gm));
        // Worked number: 2000000, less four homes at 200000 and one service at 150000, plus 15000
        // for the crime mission that the service ended, gives 1065000.
        Assert.Equal(2000000 - 4 * 200000 - 150000 + 15000, gm.money);

        Construct(gm, 0);
        Assert.Equal(new[] { "Make REAL money", "We need to eat!" }, MissionTitles(gm));
        Assert.Contains(AudioSource.played, a => a.gameObject.name == "Complete");
        int paid = gm.money;
        // After the houses mission has paid, one more home and a shop clear the last two missions.
        // The expected money is paid less 200000 and 150000, plus 20000 in rewards between the two
        // missions.
        Construct(gm, 0);
        Construct(gm, 1);
        Assert.Empty(MissionTitles(gm));
        Assert.Equal(paid - 200000 - 150000 + 20000, gm.money);
    }

    [Fact]
    public void MoneyAndPopulationLabelsShowTheMenusValuesAfterAFrame()
    {
        Scenes.Start();
        GameMenu gm = EnterCity("A");
        gm.money = 1234;
        gm.population = 56;
        // The labels are read only after a frame, which is when they are expected to show the new
        // values.
        Engine.RunFrame();

        Assert.Equal(("1234", "56"), (Find<Text>("Money").text, Find<Text>("Population").text));
    }
}
