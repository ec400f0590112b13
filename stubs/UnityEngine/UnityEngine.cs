// A plain stand-in for the game engine, which is not rebuilt: only what the scripts and example/ use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 up => new(0, 1);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

public static class Time { public static float deltaTime; }

public enum KeyCode { Space, E }

// The engine's part sets the axes and the keys that went down in this frame.
public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keysDown = new();
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public static class Application
{
    public static string loadedLevelName;
    public static bool quit;
    /// <summary>
    /// Unity's LoadLevel replaces the scene; this stub only records the name and prints it, so
    /// nothing is unloaded.
    /// </summary>
    public static void LoadLevel(string name) { loadedLevelName = name; Console.WriteLine("LoadLevel " + name); }
    public static void Quit() { quit = true; Console.WriteLine("Quit"); }
}

public class Object
{
    /// <summary>
    /// Unity's Destroy removes the object at the end of the frame; this stub only deactivates it,
    /// so it can still be found and reactivated.
    /// </summary>
    public static void Destroy(GameObject obj) { obj.SetActive(false); }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf = true;
    List<Component> components = new();

    public GameObject() { AddComponent<Transform>(); }
    public Transform transform => GetComponent<Transform>();
    public void SetActive(bool value) { activeSelf = value; }
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // Calls the method of that name, public or private, on each component that has it.
    public void SendMessage(string name, object arg = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Transform : Component { public Vector3 position; }
public class Collider2D : Component { }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class MonoBehaviour : Component { public static void print(object message) { Console.WriteLine(message); } }
