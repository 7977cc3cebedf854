// The start: does the engine's and the scene's part for the scripts in src/. It builds the objects
// that their fields name, runs a first frame, then one frame for each action read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var game = Game.Build();
game.Act("");
string line;
while ((line = Console.ReadLine()) != null)
{
    if (!game.Act(line)) Console.WriteLine($"unknown action '{line}': try click X Y, back, right, left, turn, forward, code1, code2, code3");
}

public class Game
{
    // Where each cube, pillar and the door stand: a screen point and a depth. The door stands in
    // front of the purple cube.
    public static readonly Dictionary<string, Vector3> Points = new Dictionary<string, Vector3>
    {
        ["cube1"] = new Vector3(100, 100, 10), ["cubeGreen"] = new Vector3(200, 100, 10),
        ["cubeYellow"] = new Vector3(300, 100, 10), ["cubePurple"] = new Vector3(400, 100, 10),
        ["cylR"] = new Vector3(100, 300, 10), ["cylG"] = new Vector3(200, 300, 10),
        ["cylY"] = new Vector3(300, 300, 10), ["cylP"] = new Vector3(400, 300, 10),
        ["doorB"] = new Vector3(400, 100, 5),
    };

    public Raycast raycast;
    public cameras cams;

    public static Game Build()
    {
        GameObject.scene.Clear();
        var scripts = new GameObject("scripts");
        var game = new Game { raycast = scripts.AddComponent<Raycast>(), cams = scripts.AddComponent<cameras>() };
        Raycast r = game.raycast;
        cameras c = game.cams;
        // As the Inspector would, each field gets the object of its own name.
        Fill(r, "cube1 cubeGreen cubeYellow cubePurple cylR cylG cylY cylP", Solid);
        Fill(r, "boxR boxG boxY boxP", n => new GameObject(n));
        Fill(r, "xText greenText yellowText purpleText", n => With<Text>(n).gameObject);
        Fill(r, "win", With<Text>);
        Fill(c, "cam1 cam2 cam3 cam4 cam5 cam6", With<Camera>);
        Fill(c, "back right left turn forward", With<Button>);
        Fill(c, "code", n => new GameObject(n));
        Fill(c, "doorB", Solid);
        Fill(c, "codeBut1 codeBut2 codeBut3", n => With<Image>(n).gameObject);
        Fill(c, "codeText1 codeText2 codeText3", With<Text>);
        return game;
    }

    static void Fill(object script, string fields, Func<string, object> make)
    {
        foreach (var name in fields.Split(' ')) script.GetType().GetField(name).SetValue(script, make(name));
    }

    static T With<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject Solid(string name)
    {
        var box = With<BoxCollider>(name);
        box.center = Points[name];
        box.size = new Vector3(50, 50, 2);
        return box.gameObject;
    }

    // One action of the player, then one frame; false, with no frame, for a line it can't read.
    public bool Act(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 3 && words[0] == "click" && int.TryParse(words[1], out int x) && int.TryParse(words[2], out int y))
        {
            Input.Click(x, y);
        }
        else if (words.Length > 1 || words.Length == 1 && !Press(words[0]))
        {
            return false;
        }
        MonoBehaviour.Frame();
        Console.WriteLine(Describe());
        return true;
    }

    // A nav button takes a press only while interactable, a keypad button only while code shows.
    bool Press(string button)
    {
        Action press = button switch
        {
            "back" => Nav(cams.back, cams.backCamera),
            "right" => Nav(cams.right, cams.rightCamera),
            "left" => Nav(cams.left, cams.leftCamera),
            "turn" => Nav(cams.turn, cams.turnCamera),
            "forward" => Nav(cams.forward, cams.forwardCamera),
            "code1" => Key(cams.codeButton),
            "code2" => Key(cams.codeButton2),
            "code3" => Key(cams.codeButton3),
            _ => null,
        };
        press?.Invoke();
        return press != null;
    }

    static Action Nav(Button button, Action click) => () => { if (button.interactable) click(); };

    Action Key(Action click) => () => { if (cams.code.active) click(); };

    // What the player would see.
    public string Describe()
    {
        string Names(Func<GameObject, bool> pick) => string.Join(" ", GameObject.scene.Where(pick).Select(o => o.name));
        var colours = GameObject.scene.Where(o => o.name.Contains("Text") || o.name.StartsWith("codeBut"))
            .Select(o => $"{o.name}={o.GetComponent<Image>()?.color ?? o.GetComponent<Text>().color}");
        return $"camera: {Names(o => o.GetComponent<Camera>()?.enabled == true)}; locked: {Names(o => o.GetComponent<Button>()?.interactable == false)};"
            + $" hidden: {Names(o => !o.active)}; win {(raycast.win.enabled ? "SHOWS" : "off")}\n  {string.Join(" ", colours)}";
    }
}
