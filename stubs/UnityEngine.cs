// Stand-in for the Unity engine: only what the game's scripts call, and Engine, the loop that runs them.
using System.Reflection;

namespace UnityEngine;

public class Object
{
  public static void Destroy(Object obj, float t) =>
    Engine.Later(t, () => Engine.Objects.RemoveAll(g => g == obj || g.transform.parent?.gameObject == obj));
}

public class Component : Object
{
  public GameObject gameObject;
  public Transform transform => gameObject.transform;

  internal void Call(string methodName, object value)
  {
    var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
  }
}

public class Behaviour : Component
{
  public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
  internal bool started;
  public void Invoke(string methodName, float time) => Engine.Later(time, () => Call(methodName, null));
}

public class Transform : Component
{
  public Transform parent;
  public float turn;
  /// <summary>
  /// Only a running sum of y times angle is kept, and x, z and relativeTo are ignored, unlike
  /// Unity, which rotates the transform.
  /// </summary>
  public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self) => turn += axis.y * angle;
}

public class GameObject : Object
{
  internal List<Component> components = new();
  public string tag;
  public bool activeSelf = true;
  public Transform transform;

  /// <summary>
  /// The argument becomes the tag here, while Unity's constructor takes it as the object's name.
  /// </summary>
  public GameObject(string tag = "Untagged")
  {
    this.tag = tag;
    transform = AddComponent<Transform>();
    Engine.Objects.Add(this);
  }

  public void SetActive(bool value) => activeSelf = value;
  public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
  public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.Find(g => g.activeSelf && g.tag == tag);

  public T AddComponent<T>() where T : Component, new()
  {
    var c = new T { gameObject = this };
    components.Add(c);
    return c;
  }

  /// <summary>
  /// A message that no component answers is ignored here, while Unity by default logs an error.
  /// </summary>
  public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));
}

public class Collider : Component { }
public class AudioListener : Behaviour { }
public class AudioClip : Object { }
public enum Space { World, Self }

public struct Vector3
{
  public float x, y, z;
  public static Vector3 up => new Vector3 { y = 1 };
}

public static class Time
{
  public static float deltaTime, time;
}

public static class PlayerPrefs
{
  static Dictionary<string, int> ints = new();
  public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
  public static void SetInt(string key, int value) => ints[key] = value;
  public static void Save() { }
}

public static class Application
{
  public static int loadedLevel;

  public static void LoadLevel(int index)
  {
    loadedLevel = index;
    Engine.Objects = new();
    Engine.later.Clear();
  }

  public static void OpenURL(string url) => Console.WriteLine("open " + url);
  public static void Quit() => Engine.quit = true;
}

public static class Debug
{
  public static void Log(object message) => Console.WriteLine(message);
}

// The engine's loop: the loaded scene's objects, run a frame of dt seconds at a time.
public static class Engine
{
  public static List<GameObject> Objects = new();
  public static bool quit;
  internal static List<(float due, Action act)> later = new();
  internal static void Later(float t, Action act) => later.Add((Time.time + t, act));

  public static void Frame(float dt)
  {
    Time.deltaTime = dt;
    Time.time += dt;
    foreach (var g in Objects.ToArray())
      foreach (var m in g.components.OfType<MonoBehaviour>())
        if (g.activeSelf && m.enabled)
        {
          if (!m.started)
            m.Call("Start", null);
          m.started = true;
          m.Call("Update", null);
        }
    foreach (var p in later.Where(p => p.due <= Time.time).ToList())
    {
      later.Remove(p);
      p.act();
    }
  }
}
