/*
 * Drives the example scenes through the stub engine and checks the resulting scene names,
 * positions, angles and cursor state. Each test calls Start, which re-registers the builders,
 * loads a scene and runs one input line; later Host.Run calls add more frames to the same scene.
 * Engine.Load clears objects and pending invokes, but Cursor and Application fields are static and
 * are not reset by it, so tests run one at a time.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Register comes first because Load looks the scene up in SceneManager.builders; the line is
    /// then run as one or more frames.
    /// </summary>
    static void Start(string scene, string line)
    {
        Scenes.Register();
        Engine.Load(scene);
        Host.Run(line);
    }

    /// <summary>
    /// GameObject.Find skips inactive objects and returns null if none match, so a missing name
    /// throws NullReferenceException here.
    /// </summary>
    static Transform Find(string name) => GameObject.Find(name).transform;

    static void Scene(string name) => Assert.Equal(name, SceneManager.activeScene);

    [Fact]
    public void TitlePlaysAndQuits()
    {
        // With no leading number the line runs one frame, so a load requested by the click or in
        // that frame has already happened when the scene is checked.
        Start("Title", "click Play");
        Scene("Characterselect");
        Start("Title", "click Quit");
        Assert.True(Application.isQuitting);
    }

    [Theory]
    [InlineData("Papyrus", "Cutscenepapyrus")]
    [InlineData("Undyne", "Cutscene")]
    public void CharacterSelectStartsItsCutscene(string choice, string cutscene)
    {
        Start("Characterselect", "click " + choice);
        Scene(cutscene);
    }

    [Theory]
    [InlineData("Cutscenepapyrus", "PapyrusGame")]
    [InlineData("Cutscene", "Game")]
    public void CutsceneMovesCameraThenLoadsLevel(string cutscene, string level)
    {
        // 170 frames is about 2.83 s; the camera is still at its start. After 20 more it sits at
        // the Cameraref spot (0, 3, 10) while keeping its own angles (15, 30, 0).
        Start(cutscene, "170");
        Assert.Equal("(0.00, 3.00, -10.00)", Find("Main Camera").position.ToString());
        Host.Run("20");
        Assert.Equal("(0.00, 3.00, 10.00)", Find("Main Camera").position.ToString());
        Assert.Equal("(15.00, 30.00, 0.00)", Find("Main Camera").eulerAngles.ToString());
        // The level loads between frame 350 and frame 370.
        Host.Run("160");
        Scene(cutscene);
        Host.Run("20");
        Scene(level);
    }

    [Fact]
    public void PapyrusWalksRunsAndJumps()
    {
        // 60 frames (1 s) of s moves z to -7, or 7 units per second; with shift the next second
        // reaches -21, or 14 per second.
        Start("PapyrusGame", "60 s");
        var papyrus = Find("Papyrus");
        Assert.Equal(-7, papyrus.position.z, 0.01);
        Host.Run("60 s shift");
        Assert.Equal(-21, papyrus.position.z, 0.01);
        Host.Run("60 d");
        Assert.Equal(7, papyrus.position.x, 0.01);
        // After 38 frames the feet are about 1 unit above the ground.
        Host.Run("38 space");
        Assert.Equal(2, papyrus.position.y, 0.05);
        // In the air, shift keeps the speed held at takeoff.
        Host.Run("30 s shift");
        // 30 frames is 0.5 s: -21 to -24.5 is 7 units per second, the walking speed, because the
        // jump started without shift.
        Assert.Equal(-24.5, papyrus.position.z, 0.01);
        Host.Run("30");
        // Move puts the body back at exactly 1, the ground's top at 0 plus half the 2-unit height.
        Assert.Equal(1, papyrus.position.y);
    }

    [Fact]
    public void MouseTurnsPapyrusAndPitchesCamera()
    {
        // One frame with Mouse X 5.4 locks the cursor, and the camera pitch becomes -35 even
        // though Mouse Y is 0.
        Start("PapyrusGame", "mouse 5.4 0");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.Equal(-35, Find("Main Camera").eulerAngles.x);
        Host.Run("60 w");
        // At yaw 30, forward is (0.5, 0, 0.87); 7 units per second for 1 s gives x = 3.5.
        Assert.Equal(3.5, Find("Papyrus").position.x, 0.01);
        Host.Run("20 mouse 0 -3");
        // Twenty frames of Mouse Y -3 end with the pitch held at exactly 90.
        Assert.Equal(90, Find("Main Camera").eulerAngles.x);
    }

    [Fact]
    public void CatchTextShowsInRangeAndEWins()
    {
        // At frame 250 Frisk is still out of range; by 290 the text shows. Backing off at 14 units
        // per second then hides it on the e frame, while e pressed in range loads Winscreen.
        Start("PapyrusGame", "250");
        var text = Engine.objects.Single(o => o.name == "Catch text");
        Assert.False(text.activeSelf);
        Host.Run("40");
        Assert.True(text.activeSelf);
        Host.Run("30 s shift");
        Host.Run("e");
        Assert.False(text.activeSelf);
        Start("PapyrusGame", "290");
        Host.Run("e");
        Scene("Winscreen");
    }

    [Fact]
    public void FriskTouchingPapyrusLoses()
    {
        // Frisk still hasn't reached Papyrus after 300 frames but has by 330.
        Start("PapyrusGame", "300");
        Scene("PapyrusGame");
        Host.Run("30");
        Scene("Losescreen");
    }

    [Fact]
    public void FriskRunsAtAgentSpeed()
    {
        Start("PapyrusGame", "60");
        // 60 frames at 3.5 units per second is 3.5 units: from z 20 toward Papyrus gives 16.5, and
        // from the origin toward Runpoint gives 3.5.
        Assert.Equal(16.5, Find("Frisk").position.z, 0.02);
        Start("Cutscene", "60");
        Assert.Equal("(0.00, 0.00, 3.50)", Find("Frisk").position.ToString());
    }

    [Fact]
    public void LevelStartPlacesOneTrap()
    {
        // An empty line splits into no words, so exactly one frame runs.
        Start("PapyrusGame", "");
        var trap = Engine.objects.Single(o => o.name.EndsWith("(Clone)"));
        Assert.Matches("^Spikes[123]\\(Clone\\)$", trap.name);
        Assert.Equal("(0.00, 0.00, 10.00)", trap.transform.position.ToString());
    }

    [Fact]
    public void FriskFacesCameraYaw()
    {
        Start("PapyrusGame", "mouse 5.4 0");
        // Frisk's angles match the camera's yaw of 30 with no pitch.
        Assert.Equal("(0.00, 30.00, 0.00)", Find("Frisk").eulerAngles.ToString());
    }

    [Fact]
    public void CutscenePapyrusTurnsTowardFrisk()
    {
        Start("Cutscenepapyrus", "120");
        var way = Find("Frisk").position - Find("Papyrus").position;
        // It turns in Update, before Frisk's move that frame.
        Assert.Equal(MathF.Atan2(way.x, way.z) * 180 / MathF.PI, Find("Papyrus").eulerAngles.y, 0.5);
    }

    [Fact]
    public void EndScreensFreeCursorAndLeave()
    {
        // The cursor starts locked and hidden, so the assertions show the end screen changes it.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        Start("Winscreen", "click Menu");
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
        Scene("Title");
        Start("Losescreen", "click Retry");
        Scene("PapyrusGame");
    }
}
