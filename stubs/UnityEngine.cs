// Stand-in for the Unity engine (UnityEngine): only what the scripts in src/ and the example call.
// There is one scene, no frames and no scene loads; sound and opened links are written as lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Runs OnDestroy on a destroyed object's components at once; there is no frame end to wait for.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.SendMessage("OnDestroy");
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Adds the component and runs its Awake, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Calls the method named methodName on every component that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// There is no sound device: a played clip is written by name.
    /// </summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("Play " + clip.name);
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>
    /// Integers kept by key; Save writes them all to one file in the working folder, and the first
    /// read loads it.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                    {
                        foreach (string line in File.ReadAllLines(FileName))
                        {
                            int tab = line.LastIndexOf('\t');
                            values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
                        }
                    }
                }
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            Values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in Values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(FileName, lines);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open " + url);
        }
    }
}
