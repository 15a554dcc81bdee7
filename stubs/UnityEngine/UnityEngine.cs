// A plain stand-in for the Unity engine, not Unity's code: what the scripts call, and a host's hooks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 up => new Vector3(0, 1, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

    // Two decimals; adding 0 turns a rounded -0 into 0.
    static string Text(float f) => (MathF.Round(f, 2) + 0f).ToString("F2", CultureInfo.InvariantCulture);
    public override string ToString() => $"({Text(x)}, {Text(y)}, {Text(z)})";
}

// Holds Euler angles in degrees.
public struct Quaternion
{
    public Vector3 eulerAngles;

    public static Quaternion identity => default;
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    public static float Sqrt(float f) => MathF.Sqrt(f);
}

// Layer n is bit 1 << n.
public struct LayerMask
{
    public int value;

    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    public static implicit operator int(LayerMask mask) => mask.value;
}

public static class Random
{
    static readonly System.Random random = new();

    // max is excluded.
    public static int Range(int min, int max) => random.Next(min, max);
}

public class SerializeField : Attribute
{
}

public static class Time
{
    public const float deltaTime = 1f / 60f;
}

public enum CursorLockMode
{
    None,
    Locked
}

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible = true;
}

public static class Application
{
    // Set by Quit; the host ends the game when it sees it.
    public static bool isQuitting;

    public static void Quit() => isQuitting = true;
}

public enum KeyCode
{
    Space,
    LeftShift
}

// Set by the host; keys by lower-case name.
public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static readonly HashSet<string> held = new();
    // Pressed this frame; the frame call empties it.
    public static readonly HashSet<string> down = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKey(KeyCode key) => held.Contains(key.ToString().ToLowerInvariant());
    public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
    public static bool GetKeyDown(string name) => down.Contains(name);
}

public class Object
{
    // An active copy named "NAME(Clone)" at that spot.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { layer = original.layer };
        copy.transform.position = position;
        copy.transform.localRotation = rotation;
        return copy;
    }
}

public class GameObject : Object
{
    public string name;
    public int layer;
    public bool activeSelf = true;
    public readonly Transform transform = new Transform();
    internal readonly List<Component> components = new();

    // Made in the active scene.
    public GameObject(string name)
    {
        this.name = name;
        Attach(transform);
        Engine.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

    Component Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
}

// A child follows its parent: world = parent's + own (offsets don't turn).
public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    Vector3 localAngles;

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + localPosition;
        set => localPosition = parent == null ? value : value - parent.position;
    }

    public Vector3 eulerAngles
    {
        get => parent == null ? localAngles : parent.eulerAngles + localAngles;
        set => localAngles = parent == null ? value : value - parent.eulerAngles;
    }

    public Quaternion localRotation
    {
        set => localAngles = value.eulerAngles;
    }

    // By yaw and pitch; nothing here rolls.
    public Vector3 right => new Vector3(MathF.Cos(Radians.y), 0, -MathF.Sin(Radians.y));
    public Vector3 forward => new Vector3(MathF.Sin(Radians.y) * MathF.Cos(Radians.x), -MathF.Sin(Radians.x), MathF.Cos(Radians.y) * MathF.Cos(Radians.x));
    Vector3 Radians => eulerAngles * (MathF.PI / 180f);

    // Turns forward toward the point: yaw and pitch.
    public void LookAt(Vector3 worldPosition)
    {
        var d = worldPosition - position;
        eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (180f / MathF.PI);
    }

    public void LookAt(Transform target) => LookAt(target.position);
    public void Rotate(float xAngle, float yAngle, float zAngle) => localAngles += new Vector3(xAngle, yAngle, zAngle);
    public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
}

public class MonoBehaviour : Component
{
    internal bool started;

    // Runs that method once after the seconds of engine time.
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));
}

// An axis-aligned box centred on its object.
public class BoxCollider : Component
{
    public Vector3 size = new Vector3(1, 1, 1);

    // How far a point lies outside the box along one axis.
    static float Gap(float point, float centre, float size) => MathF.Max(MathF.Abs(point - centre) - size / 2, 0);

    internal float Distance(Vector3 p)
    {
        var c = transform.position;
        return new Vector3(Gap(p.x, c.x, size.x), Gap(p.y, c.y, size.y), Gap(p.z, c.z, size.z)).magnitude;
    }
}

public static class Physics
{
    public static bool CheckSphere(Vector3 position, float radius, int layerMask) =>
        Engine.Active<BoxCollider>().Any(b => (layerMask & 1 << b.gameObject.layer) != 0 && b.Distance(position) <= radius);
}

// 2 units tall, centred on its object; it stops on top of a box that it would sink into.
public class CharacterController : Component
{
    public void Move(Vector3 motion)
    {
        var from = transform.position;
        var to = from + motion;
        foreach (var box in Engine.Active<BoxCollider>().Where(b => b.gameObject != gameObject))
        {
            var c = box.transform.position;
            float top = c.y + box.size.y / 2;
            if (box.Distance(new Vector3(to.x, c.y, to.z)) == 0 && from.y - 1 >= top - 0.001f && to.y - 1 < top)
            {
                to.y = top + 1;
            }
        }
        transform.position = to;
    }
}

// The host's side: objects, time and the frame call.
public static class Engine
{
    public static readonly List<GameObject> objects = new();
    internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new();
    internal static float time;

    internal static List<T> Active<T>() where T : Component => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

    // Replaces the scene's objects with the named scene's, made by its builder.
    public static void Load(string scene)
    {
        objects.Clear();
        invokes.Clear();
        SceneManager.pending = null;
        SceneManager.activeScene = scene;
        SceneManager.builders[scene]();
    }

    // Start (once), Update, due Invokes, agents' moves, then a pending load.
    public static void Frame()
    {
        foreach (var b in Active<MonoBehaviour>().Where(b => !b.started))
        {
            b.started = true;
            Call(b, "Start");
        }
        foreach (var b in Active<MonoBehaviour>())
        {
            Call(b, "Update");
        }
        foreach (var due in invokes.Where(i => i.due <= time).ToList())
        {
            invokes.Remove(due);
            Call(due.behaviour, due.method);
        }
        foreach (var agent in Active<NavMeshAgent>())
        {
            agent.Step();
        }
        Input.down.Clear();
        if (SceneManager.pending != null)
        {
            Load(SceneManager.pending);
        }
        time += Time.deltaTime;
    }

    static void Call(MonoBehaviour behaviour, string method) =>
        behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
}
