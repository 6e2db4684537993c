// Stand-in for the Unity engine: only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        static List<GameObject> all = new List<GameObject>();
        List<MonoBehaviour> components = new List<MonoBehaviour>();
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // Only Awake runs; Unity would also call Start later, which this stub never does.
            component.Run("Awake");
            return component;
        }

        public void SetActive(bool value) { activeSelf = value; }

        /// <summary>
        /// Unlike Unity's Find, this also returns inactive objects.
        /// </summary>
        public static GameObject Find(string name) { return all.Find(o => o.name == name); }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour component in components)
            {
                component.Run(methodName, value);
            }
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;

        /// <summary>
        /// Runs at once; Unity waits time seconds first.
        /// </summary>
        public void Invoke(string methodName, float time) { Run(methodName); }

        internal void Run(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }

    public class SerializeField : Attribute { }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static void DeleteAll() { ints.Clear(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Debug.Log("LoadScene " + sceneBuildIndex); }
    }
}

namespace UnityEngine.UI { }
