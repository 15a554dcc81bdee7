// The example host: runs each input line as frames of player input and prints what the player sees.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

Scenes.Register();
Engine.Load(args.Length > 0 ? args[0] : "Title");
for (string line; (line = Console.ReadLine()) != null;)
{
    Host.Run(line);
    if (Application.isQuitting)
    {
        Console.WriteLine("quit");
        return;
    }
    // A locked cursor is hidden.
    Console.WriteLine($"scene {SceneManager.activeScene}, cursor {Cursor.lockState}, visible {(Cursor.visible && Cursor.lockState == CursorLockMode.None).ToString().ToLowerInvariant()}");
    foreach (var o in Engine.objects.Where(o => o.activeSelf))
    {
        Console.WriteLine($"{o.name} {o.transform.position} {o.transform.eulerAngles}");
    }
}

public static class Host
{
    // Words: w s a d, shift, space, e (pressed on the first frame), mouse X Y, click NAME.
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        float Held(string word) => words.Contains(word) ? 1 : 0;
        string After(string word, int offset) => words.Contains(word) ? words[words.IndexOf(word) + offset] : "0";
        Input.axes["Vertical"] = Held("w") - Held("s");
        Input.axes["Horizontal"] = Held("d") - Held("a");
        Input.axes["Mouse X"] = float.Parse(After("mouse", 1), CultureInfo.InvariantCulture);
        Input.axes["Mouse Y"] = float.Parse(After("mouse", 2), CultureInfo.InvariantCulture);
        Input.held.Clear();
        if (words.Contains("shift"))
        {
            Input.held.Add("leftshift");
        }
        if (Scenes.Buttons.TryGetValue(After("click", 1), out var handler))
        {
            handler();
        }
        Input.down.UnionWith(words.Intersect(new[] { "space", "e" }));
        for (int frame = words.Count > 0 && int.TryParse(words[0], out int n) ? n : 1; frame > 0; frame--)
        {
            Engine.Frame();
        }
    }
}
