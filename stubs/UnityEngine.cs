// Stand-in for the Unity engine, which is not rebuilt here: only the members that src/, the example
// and the tests call, enough for the scripts to run in a console.
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public bool destroyed;
        public static void Destroy(Object _obj)
        {
            _obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new Transform();
        public bool activeSelf = true;
        public void SetActive(bool _value)
        {
            activeSelf = _value;
        }
        // Like the engine, the new component's Awake runs before AddComponent returns.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public bool CompareTag(string _tag)
        {
            return gameObject.tag == _tag;
        }
        // Calls the named method, private ones included, as the engine delivers its messages.
        public void SendMessage(string _methodName, object _value)
        {
            GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, new[] { _value });
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object _message)
        {
            System.Console.WriteLine(_message);
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Collider2D : Component
    {
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b);

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int _min, int _max)
        {
            return random.Next(_min, _max);
        }
    }

    public class AudioClip : Object
    {
    }

    // No sound device here: it prints which clip it plays.
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip _clip)
        {
            System.Console.WriteLine("PlayOneShot " + _clip.name);
        }
    }
}
