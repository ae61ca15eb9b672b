/*
 * Reads commands from standard input, one per line, and plays them against the scenes that Scenes
 * builds. Click finds the object that a command word belongs to and calls its handler or sets its
 * control. Only when that succeeds does one Engine frame run. Print then describes every active
 * object that Shows can describe, with its path, and the sounds played since the last print.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Takes Unity's place as the start: each line of input is one click or typing on a control, then
/// a frame runs and what the screen shows is printed.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A limit of 2 keeps spaces inside the text, so "title Town hall" gives "title" and
            // "Town hall"; an empty line gives one empty word, which Click rejects.
            string[] words = line.Trim().Split(' ', 2);
            if (Click(words[0], words.Length > 1 ? words[1] : ""))
            {
                Engine.RunFrame();
                Print();
            }
            else
                Console.WriteLine("unknown command in this scene: " + line.Trim());
        }
    }

    static bool Click(string word, string text)
    {
        // Every word but new, name and go looks for ViewController, so in scenes 0 and 1 those
        // commands fail at Find and run no frame.
        string target = word == "new" ? "MainMenu" : word == "name" ? "InputName" : word == "go" ? "NewFileMenu" : "ViewController";
        GameObject g = GameObject.Find(target);
        if (g == null)
            return false;
        GameMenu gm = g.GetComponent<GameMenu>();
        switch (word)
        {
            case "new": g.GetComponent<MainMenu>().GoToSceneNewFile(); break;
            case "name": g.GetComponent<InputField>().text = text; break;
            case "go": g.GetComponent<NewFileMenu>().GoToSceneGameView(); break;
            case "menu": gm.ShowPopUp(); break;
            case "close": gm.HidePopUp(); break;
            case "build": gm.ShowBuild(); break;
            case "back": gm.HideBuild(); break;
            // The dropdown holds home, shop and service building.
            case "type" when int.TryParse(text, out int n) && n >= 0 && n <= 2: gm.buildingTypeSelector.value = n; break;
            case "title": gm.buildingNameInput.text = text; break;
            case "construct": gm.MakeBuilding(); break;
            default: return false;
        }
        return true;
    }

    static void Print()
    {
        Console.WriteLine("scene " + SceneManager.buildIndex);
        foreach (GameObject g in Engine.Active())
        {
            string shown = Shows(g);
            if (shown != null)
                Console.WriteLine("  " + PathOf(g.transform) + ": " + shown);
        }
        if (AudioSource.played.Count > 0)
            Console.WriteLine("  sounds: " + string.Join(", ", AudioSource.played.ConvertAll(a => a.gameObject.name)));
        // Cleared after each print, so every print lists only the sounds played since the one
        // before.
        AudioSource.played.Clear();
    }

    static string Shows(GameObject g)
    {
        // The first check that matches decides, so Money and Cost, which carry a Text, print as
        // plain text; objects matching none are left out of the print.
        if (g.GetComponent<Building>() != null)
            return "building type " + g.GetComponent<Building>().bType + ", titled \"" + g.GetComponent<Building>().title.text + "\"";
        if (g.GetComponent<Text>() != null)
            return "\"" + g.GetComponent<Text>().text + "\"";
        if (g.GetComponent<InputField>() != null)
            return "input \"" + g.GetComponent<InputField>().text + "\"";
        if (g.GetComponent<Dropdown>() != null)
            return "entry " + g.GetComponent<Dropdown>().value;
        if (g.GetComponent<Animator>() != null)
            return "Dance " + g.GetComponent<Animator>().GetBool("Dance");
        // A menu panel shows its buttons.
        if (g.name.EndsWith("Menu") && g.transform.parent == null)
            return "shown";
        return null;
    }

    static string PathOf(Transform t)
    {
        // Builds the path from the root down, such as BuildMenu/Type.
        return t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name;
    }
}
