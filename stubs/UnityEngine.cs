// A plain stand-in for the Unity engine, which can't run here and which no registry serves.
// It holds only the members that the scripts in src/ call, and the few that the host's part
// (the example and the tests) needs to set them going as Unity does. Nothing is drawn or heard.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>The first component of that type, or null when there is none.</summary>
        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>
        /// Calls the method of that name, private ones included, on every script of this object that
        /// has one, passing value where it takes an argument. A script without it is passed over.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = script.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>How many times Play was called: the mark that the sound was played.</summary>
        public int timesPlayed { get; private set; }

        public void Play()
        {
            timesPlayed++;
        }
    }

    /// <summary>Keeps one value per key for as long as the process runs.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        /// <summary>"" for a key never saved as a string.</summary>
        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        /// <summary>0 for a key never saved as a float.</summary>
        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float number ? number : 0;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene last asked of LoadScene. No scene is loaded here: the host reads this, and may
        /// set it back to null to see whether the next press asks for one.
        /// </summary>
        public static string requestedScene { get; set; }

        public static void LoadScene(string sceneName)
        {
            requestedScene = sceneName;
        }
    }
}
