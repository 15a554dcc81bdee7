// The example's scenes: the objects, places and fields that Unity's scene files hold.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public static class Scenes
{
    // The active scene's buttons and their handlers.
    public static readonly Dictionary<string, Action> Buttons = new();

    public static void Register()
    {
        Add("Title", () =>
        {
            Button<button>("Play", b => b.onclick);
            Button<quit>("Quit", q => q.onclick);
        });
        Add("Characterselect", () =>
        {
            Button<Playpapyrus>("Papyrus", p => p.onclick);
            Button<Playundyne>("Undyne", p => p.onclick);
        });
        Add("Cutscenepapyrus", () => Cutscene(director => director.AddComponent<Cutsceneendpapyrus>()));
        Add("Cutscene", () => Cutscene(director => director.AddComponent<Cutsceneend>()));
        Add("PapyrusGame", Level);
        Add("Game", Level);
        Add("Winscreen", EndScreen);
        Add("Losescreen", EndScreen);
    }

    /// <summary>
    /// Clearing before the build drops the previous scene's buttons, so a click can only reach a
    /// handler of the scene now loaded.
    /// </summary>
    static void Add(string scene, Action build) => SceneManager.builders[scene] = () =>
    {
        Buttons.Clear();
        build();
    };

    static GameObject Make(string name, float x, float y, float z, Transform parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    static T Button<T>(string name, Func<T, Action> handler) where T : MonoBehaviour, new()
    {
        var script = new GameObject(name).AddComponent<T>();
        // A second button with the same name replaces the first one's handler.
        Buttons[name] = handler(script);
        return script;
    }

    // Both cutscene scripts have Camera and Cameraref.
    static void Cutscene(Func<GameObject, dynamic> addScript)
    {
        var camera = Make("Main Camera", 0, 3, -10);
        camera.transform.eulerAngles = new Vector3(15, 30, 0);
        var cameraref = Make("Cameraref", 0, 3, 10);
        cameraref.transform.eulerAngles = new Vector3(0, 180, 0);
        // dynamic lets either director script take Camera and Cameraref without a shared type. A
        // script lacking either member fails at run time, not at compile time.
        var script = addScript(new GameObject("Director"));
        script.Camera = camera.transform;
        script.Cameraref = cameraref.transform;
        var frisk = Make("Frisk", 0, 0, 0);
        frisk.AddComponent<NavMeshAgent>();
        var run = frisk.AddComponent<friskruncutscene>();
        frisk.AddComponent<Billboard>();
        run.target = Make("Runpoint", 0, 0, 20);
        Make("Papyrus", 5, 0, 0).AddComponent<Lookatfrisk>().frisk = frisk;
    }

    static void Level()
    {
        var ground = Make("Ground", 0, -0.5f, 0);
        // Layers 7 and 6 must match the masks 1 << 7 and 1 << 6 below. Changing one without the
        // other breaks the ground check and Frisk detection.
        ground.layer = 7;
        // A box centred at y -0.5 with height 1 puts its top face at y 0.
        ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
        var papyrus = Make("Papyrus", 0, 1, 0);
        var movement = papyrus.AddComponent<PlayerMovement>();
        movement.Controller = papyrus.AddComponent<CharacterController>();
        movement.groundlayer = 1 << 7;
        movement.frisk = 1 << 6;
        movement.friskrange = 3;
        movement.jumpstrength = 1;
        var touch = papyrus.AddComponent<OnTouch>();
        touch.range = 1;
        touch.Frisk = 1 << 6;
        // Local -1 under Papyrus at y 1 puts the check at world y 0, the ground's top face.
        movement.GroundCheck = Make("GroundCheck", 0, -1, 0, papyrus.transform).transform;
        Make("Main Camera", 0, 0.8f, 0, papyrus.transform).AddComponent<MouseLook>().playerbody = papyrus.transform;
        movement.catchhumanText = new GameObject("Catch text");
        var frisk = Make("Frisk", 0, 0.5f, 20);
        frisk.layer = 6;
        frisk.AddComponent<BoxCollider>();
        frisk.AddComponent<NavMeshAgent>();
        frisk.AddComponent<friskrungame>().target = papyrus;
        frisk.AddComponent<Billboard>();
        var traps = Make("Traps", 0, 0, 10).AddComponent<Trapgenerate>();
        traps.Trapspikesprefab1 = Prefab("Spikes1");
        traps.Trapspikesprefab2 = Prefab("Spikes2");
        traps.Trapspikesprefab3 = Prefab("Spikes3");
    }

    // Not in the scene itself.
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        // Taken out of the scene's object list so only Trapgenerate's clones appear. The tests
        // expect a single "(Clone)".
        Engine.objects.Remove(prefab);
        return prefab;
    }

    static void EndScreen()
    {
        // button picks the destination: 1 leads to Title, 0 reloads PapyrusGame, as the tests
        // expect.
        Button<mainmenu>("Menu", m => m.whenclicked).button = 1;
        Button<mainmenu>("Retry", m => m.whenclicked).button = 0;
        new GameObject("Cursor").AddComponent<NewBehaviourScript>();
    }
}
