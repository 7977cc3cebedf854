/*
 * Drives the game through Game.Act, the same text actions the console reads, and checks the
 * scripts' fields and the Describe line. xUnit makes a new instance for each test, so each test
 * builds a fresh scene; Build clears the static scene first. Click turns an object's name into its
 * screen point from Game.Points, so a click lands on that object's box collider.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in has one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly Game game = Game.Build();

    /// <summary>
    /// An empty line has no words, so it only runs a frame; this runs each behaviour's Start before
    /// the test acts.
    /// </summary>
    public GameTests() => game.Act("");

    void Click(string name) => Act($"click {Game.Points[name].x} {Game.Points[name].y}");

    void Act(params string[] actions)
    {
        // Asserting the result makes a mistyped or refused action fail the test instead of doing
        // nothing.
        foreach (var action in actions) Assert.True(game.Act(action));
    }

    static Color Label(GameObject text) => text.GetComponent<Text>().color;

    void AssertCamera(string cam) => Assert.Contains($"camera: {cam};", game.Describe());

    [Fact]
    public void PickUpHidesTheCubeAndColoursItsLabel()
    {
        Raycast r = game.raycast;
        Click("cube1");
        Assert.False(r.cube1.active);
        Assert.Equal(Color.red, Label(r.xText));
        Click("cubeGreen");
        Assert.False(r.cubeGreen.active);
        Assert.Equal(Color.green, Label(r.greenText));
    }

    [Fact]
    public void PlaceShowsTheBoxOnceTheCubeIsCollected()
    {
        Raycast r = game.raycast;
        Click("cylR");
        Assert.False(r.boxR.active);
        Assert.Equal(0, r.WinIndex);
        Click("cube1");
        Click("cylR");
        Assert.True(r.boxR.active);
        Assert.Equal(0.89f, Label(r.xText).g, 2);
        Click("cylR");
        Assert.Equal(1, r.WinIndex);
    }

    [Fact]
    public void WinShowsOnceTheFourthCubeIsPlaced()
    {
        // The test below shows that code1 and code3 open the door, which clears the way to the
        // purple cube.
        Act("code1", "code3");
        foreach (var cube in new[] { "cube1", "cubeGreen", "cubeYellow", "cubePurple" }) Click(cube);
        foreach (var pillar in new[] { "cylR", "cylG", "cylY" }) Click(pillar);
        // An empty action runs one more frame without a click before the check.
        Act("");
        Assert.False(game.raycast.win.enabled);
        Click("cylP");
        Act("");
        Assert.True(game.raycast.win.enabled);
    }

    [Fact]
    public void WalkLandsOnTheViewThatEachButtonGives()
    {
        Act("code1", "code3");
        var walk = new[]
        {
            ("forward", "cam6"), ("back", "cam1"), ("right", "cam5"), ("left", "cam3"), ("right", "cam4"),
            ("turn", "cam5"), ("right", "cam2"), ("forward", "cam1"), ("back", "cam2"), ("back", "cam2"),
            ("turn", "cam3"), ("turn", "cam2"), ("left", "cam4"), ("left", "cam2"), ("right", "cam5"), ("turn", "cam4"),
        };
        foreach (var (press, cam) in walk)
        {
            Act(press);
            AssertCamera(cam);
            // Back is expected to be locked on every view but cam1 and cam6.
            Assert.Equal(cam != "cam1" && cam != "cam6", !game.cams.back.interactable);
        }
    }

    [Fact]
    public void KeypadOpensTheDoorOnlyWithCode1AndCode3()
    {
        cameras c = game.cams;
        // With all three keys pressed the door stays shut, so forward stays on cam1; a second
        // code2 press is expected to whiten its button and open the door.
        Act("code1", "code2", "code3", "forward");
        Assert.False(c.door);
        Assert.True(c.doorB.active);
        AssertCamera("cam1");
        Act("code2");
        Assert.Equal(Color.white, c.codeBut2.GetComponent<Image>().color);
        Assert.False(c.doorB.active);
        Assert.False(c.code.active);
        Act("forward");
        AssertCamera("cam6");
    }

    [Fact]
    public void ClicksReachOnlyTheFirstObjectInTheWay()
    {
        Raycast r = game.raycast;
        string before = game.Describe();
        // No box spans (5, 5): the nearest, cube1, covers x and y from 75 to 125 only.
        Act("click 5 5");
        Assert.Equal(before, game.Describe());
        // The ray starts at z 0; the door's front is at z 4 and the cube's at 9, so the door takes
        // the click.
        Click("cubePurple");
        Assert.True(r.cubePurple.active);
        Assert.False(r.havePurple);
        Act("code1", "code3");
        Click("cubePurple");
        Assert.False(r.cubePurple.active);
        Assert.Equal(Color.magenta, Label(r.purpleText));
    }
}
