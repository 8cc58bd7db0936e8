// Stands in for Unity: what the game's scripts call, and a clock for the player loop.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    private bool destroyed;

    // A destroyed object equals null, as in Unity.
    public static bool operator ==(Object a, Object b) => (a is null || a.destroyed) && (b is null || b.destroyed) || (object)a == b;
    public static bool operator !=(Object a, Object b) => !(a == b);

    /// <summary>
    /// Marks the object at once, whereas Unity holds off destroying it until the end of the current
    /// frame.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag };
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        return copy;
    }
}

public class GameObject : Object
{
    private static readonly List<GameObject> all = new();
    private readonly List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
        transform = AddComponent<Transform>();
    }

    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Awake and then Start run at the clock's next move, as at Unity's first frame.
    public T AddComponent<T>() where T : Component, new()
    {
        // Unity calls Awake inside AddComponent itself, and only Start waits for the frame.
        var component = new T { gameObject = this };
        components.Add(component);
        if (component is MonoBehaviour behaviour)
        {
            behaviour.Invoke("Awake", 0);
            behaviour.Invoke("Start", 0);
        }
        return component;
    }

    /// <summary>
    /// Inactive objects still match here, whereas Unity returns only active ones.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => all.LastOrDefault(o => o.tag == tag && o != null);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    /// <summary>
    /// Calls only this component's method and stays silent when it is missing, whereas Unity tries
    /// every MonoBehaviour on the object.
    /// </summary>
    public void SendMessage(string method, object value = null) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, value == null ? null : new[] { value });
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
}

public class Collider : Component { }

public class Animation : Component { }

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);

    public void Invoke(string method, float time) => InvokeRepeating(method, time, 0);

    public void InvokeRepeating(string method, float time, float repeatRate) => Time.calls.Add((this, method, Time.time + time, repeatRate));

    public void CancelInvoke(string method) => Time.calls.RemoveAll(c => c.target == this && c.method == method);
}

public static class QualitySettings
{
    private static int level;

    public static int GetQualityLevel() => level;

    public static void SetQualityLevel(int index) => level = index;
}

public static class Time
{
    public static float time;
    internal static readonly List<(MonoBehaviour target, string method, float at, float repeat)> calls = new();

    // Runs the calls due by then in time order, dropping a destroyed object's.
    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (calls.Where(c => c.at <= end).OrderBy(c => c.at).FirstOrDefault() is { target: not null } call)
        {
            calls.Remove(call);
            time = call.at;
            if (call.target.gameObject == null) continue;
            if (call.repeat > 0) calls.Add(call with { at = call.at + call.repeat });
            call.target.SendMessage(call.method);
        }
        time = end;
    }
}
