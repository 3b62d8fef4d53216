// A plain stand-in for the Unity engine: the called members only, simulating nothing.
using System.Reflection;

namespace UnityEngine;

public class RequireComponent : Attribute
{
    public RequireComponent(Type type) { }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 Reflect(Vector3 direction, Vector3 normal) => direction - normal * (2 * (direction.x * normal.x + direction.y * normal.y + direction.z * normal.z));
}

public record struct Color(float r, float g, float b)
{
    public static Color white => new(1, 1, 1);
    public static Color green => new(0, 1, 0);
    public static Color yellow => new(1, 0.92f, 0.016f);
    public static Color red => new(1, 0, 0);
    public static Color black => new(0, 0, 0);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Handheld
{
    public static void Vibrate() => Console.WriteLine("Vibrate");
}

public class Object
{
    public string name;
    bool destroyed;
    public static implicit operator bool(Object o) => o is not null && !o.destroyed;
    /// <summary>
    /// Destroy takes effect at once here, while Unity delays destruction until after the current
    /// Update loop.
    /// </summary>
    public static void Destroy(Object o) => o.destroyed = true;
    public static GameObject Instantiate(GameObject original) => new(original.name);
}

public class GameObject : Object
{
    static List<GameObject> scene = new();
    List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => scene.LastOrDefault(o => o && o.tag == tag);
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        // Start runs straight away here, while Unity calls it later, just before the first Update.
        component.Call("OnEnable");
        component.Call("Start");
        return component;
    }
    public void SendMessage(string method, object value) => components.ForEach(c => c.Call(method, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    static float now;
    static List<(float time, MonoBehaviour owner, string method)> due = new();
    public void Invoke(string method, float delay) => due.Add((now + delay, this, method));
    public void CancelInvoke(string method) => due.RemoveAll(c => c.owner == this && c.method == method);
    public static void Pass(float seconds)
    {
        now += seconds;
        foreach (var call in due.Where(c => c.time <= now).ToList())
        {
            due.Remove(call);
            if (call.owner.gameObject) call.owner.Call(call.method);
        }
    }
}

public class Transform
{
    public Vector3 position;
    /// <summary>
    /// Directions come back unrotated here, unlike Unity, which applies the transform's rotation.
    /// </summary>
    public Vector3 TransformDirection(Vector3 direction) => direction;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// Radius and distance falloff are ignored and velocity is overwritten, while Unity adds a
    /// force.
    /// </summary>
    public void AddExplosionForce(float force, Vector3 position, float radius) => velocity = (transform.position - position) * force;
}

public class Collider : Component { }

public class Renderer : Component
{
    public Material material = new();
}

public class Material
{
    public Color color = Color.white;
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip, float volume) => Console.WriteLine($"Sound {clip.name} at volume {volume}");
}
