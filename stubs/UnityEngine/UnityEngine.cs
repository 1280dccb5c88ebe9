// A plain stand-in of the Unity engine: what the scripts call, and the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public class Object
{
    public string name;
    static Object Live(Object o) => (o as GameObject ?? (o as Component)?.gameObject)?.Dead == true ? null : o;
    public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
    public static bool operator !=(Object a, Object b) => !(a == b);
    /// <summary>
    /// Returns nothing in this stub, unlike Unity, which returns the clone.
    /// </summary>
    public static void Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var source = ((Component)original).gameObject;
        var copy = new GameObject(source.name) { tag = source.tag };
        copy.transform.position = position;
        copy.components.AddRange(source.components.Skip(1).Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => (c.gameObject, c.started) = (copy, false));
    }
    /// <summary>
    /// Only a GameObject can be destroyed in this stub, because a component argument fails the
    /// cast, unlike Unity, which removes just that component.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => ((GameObject)obj).dieAt = Time.time + t;
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public Transform transform;
    internal List<Component> components = new();
    internal float dieAt = float.PositiveInfinity;
    internal bool Dead => Time.time >= dieAt;
    // A prefab stays out of the scene.
    public GameObject(string name, bool prefab = false)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        if (!prefab)
            Engine.objects.Add(this);
    }
    public bool CompareTag(string t) => tag == t;
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    internal bool started;
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
}

public class MonoBehaviour : Component
{
    internal (string method, float next, float rate) repeat;
    /// <summary>
    /// A behaviour holds one repeat here, so a second call replaces the first, unlike Unity, which
    /// keeps both running.
    /// </summary>
    public void InvokeRepeating(string methodName, float time, float repeatRate) => repeat = (methodName, Time.time + time, repeatRate);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Vector2
{
    public float x, y;
    public static Vector2 up => new() { y = 1 };
    public static Vector2 operator *(Vector2 a, float d) => new() { x = a.x * d, y = a.y * d };
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum KeyCode { UpArrow, RightArrow, DownArrow, LeftArrow }

public static class Input
{
    public static HashSet<KeyCode> keys = new();
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 here, so one second is 50 frames; Unity measures the real frame time.
    /// </summary>
    public static float deltaTime => 0.02f;
    public static float time;
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Application
{
    public static void Quit() => Engine.quit = true;
}

public class Camera : Component
{
    public float orthographicSize, aspect;
}

public class Sprite : Object;

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public class Rigidbody2D : MonoBehaviour
{
    public Vector2 velocity;
    void Update() => transform.Translate(velocity.x * Time.deltaTime, velocity.y * Time.deltaTime, 0);
}

public class Collider2D : Component;

public static class Engine
{
    public static Action[] scenes;
    public static List<GameObject> objects = new();
    public static bool quit;
    internal static int? load = 0;
    static HashSet<(Collider2D, Collider2D)> touching = new();

    internal static void Call(Component b, string method, params object[] args)
    {
        if (b != null)
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args);
    }

    public static void Frame()
    {
        if (load is int scene)
        {
            load = null;
            objects.ForEach(g => g.dieAt = Time.time);
            scenes[scene]();
        }
        Time.time += Time.deltaTime;
        var behaviours = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        var fresh = behaviours.Where(b => !b.started).ToList();
        fresh.ForEach(b => b.started = true);
        // Awake waits for the next Frame here, unlike Unity, which calls it as soon as the
        // component is created.
        fresh.ForEach(b => Call(b, "Awake"));
        fresh.ForEach(b => Call(b, "Start"));
        foreach (var b in behaviours.Where(b => b.repeat.method != null && Time.time >= b.repeat.next))
        {
            b.repeat.next += b.repeat.rate;
            Call(b, b.repeat.method);
        }
        behaviours.ForEach(b => Call(b, "Update"));
        var colliders = objects.Select(g => g.GetComponent<Collider2D>()).Where(c => c != null).ToList();
        var now = colliders.SelectMany(a => colliders.Where(b => a != b && Math.Abs(a.transform.position.x - b.transform.position.x) < 1 && Math.Abs(a.transform.position.y - b.transform.position.y) < 1).Select(b => (a, b))).ToHashSet();
        foreach (var (a, b) in now.Except(touching))
            a.gameObject.components.ForEach(m => Call(m, "OnTriggerEnter2D", b));
        touching = now;
        objects.RemoveAll(g => g.Dead);
    }
}
