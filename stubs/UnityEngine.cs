// A plain stand-in for Unity: only what src/ and example/ call, and no collision geometry.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class HeaderAttribute : System.Attribute { public HeaderAttribute(string header) { } }

public class SerializeField : System.Attribute { }

public enum KeyCode { Space, W, UpArrow, Mouse0 }

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0f);
}

public record struct Vector3(float x, float y, float z);

public struct Quaternion { public static Quaternion identity; }

public static class Time
{
    public static float timeScale = 1f;
    /// <summary>
    /// deltaTime is a fixed 0.02 scaled by timeScale in this stub, unlike Unity, where it is the
    /// measured time of the last frame.
    /// </summary>
    public static float deltaTime => 0.02f * timeScale;
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Input
{
    public static HashSet<KeyCode> Down = new();
    public static bool GetKeyDown(KeyCode key) => Down.Contains(key);
    public static bool GetMouseButtonDown(int button) => Down.Contains(KeyCode.Mouse0 + button);
}

public class Object
{
    internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static List<GameObject> Objects = new();

    public static void Frame()
    {
        foreach (var o in Objects.Where(o => o.active && !o.started).ToList())
        {
            o.started = true;
            o.SendMessage("Awake");
            o.SendMessage("Start");
        }
        foreach (var body in FindObjectsOfType<Rigidbody2D>())
        {
            body.velocity.y -= 9.81f * Time.deltaTime;
            body.transform.Translate(body.velocity.x * Time.deltaTime, body.velocity.y * Time.deltaTime, 0f);
        }
        Objects.ToList().ForEach(o => o.SendMessage("Update"));
        Input.Down.Clear();
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = (GameObject)original.MemberwiseClone();
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        Objects.Add(copy);
        return copy;
    }

    /// <summary>
    /// Destroy removes the object from the list at once in this stub, unlike Unity, which destroys
    /// it only after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => Objects.Remove(obj);

    public static T[] FindObjectsOfType<T>() => Objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToArray();
}

public class GameObject : Object
{
    public string tag;
    public bool active = true;
    internal bool started;
    internal List<Component> components = new();

    public GameObject() => AddComponent<Transform>();

    public Transform transform => GetComponent<Transform>();
    public void SetActive(bool value) => active = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // Calls the method, private or not, on each behaviour of an active object.
    public void SendMessage(string methodName, object value = null)
    {
        if (!active) return;
        foreach (var behaviour in components.OfType<MonoBehaviour>())
        {
            behaviour.GetType().GetMethod(methodName, Members)?.Invoke(behaviour, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    // Fills a serialized field, as loading a scene does.
    public Component Set(string field, object value)
    {
        GetType().GetField(field, Members).SetValue(this, value);
        return this;
    }
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
}

public class Rigidbody2D : Component { public Vector2 velocity; }

public class Collider2D : Component { }

public class Collision2D { public GameObject gameObject; }
