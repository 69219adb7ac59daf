// Stand-in for the Unity engine and its Android player, which can't run here: only the members
// that SDKManager, the start and the tests call. Its screen is the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Unlike Unity, the clone gets fresh components of the same types, no copied field values,
        /// and no parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            foreach (MonoBehaviour component in (original as GameObject).components)
            {
                clone.AddComponent(component.GetType());
            }
            return clone as T;
        }

        // One scene only: nothing is unloaded.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject : Object
    {
        static List<GameObject> scene = new List<GameObject>();
        internal List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public string tag { get; set; }
        public Transform transform { get; } = new Transform();

        public static GameObject Find(string name) => scene.Find(g => g.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);

        public T AddComponent<T>() where T : MonoBehaviour => (T)AddComponent(typeof(T));

        internal MonoBehaviour AddComponent(Type type)
        {
            MonoBehaviour component = (MonoBehaviour)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Unity runs Start later, before the first frame; here both run inside AddComponent.
            Run(component, "Awake");
            Run(component, "Start");
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

        /// <summary>
        /// Unity reports a message that no component receives; here nothing happens.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour component in components)
            {
                Run(component, methodName, value);
            }
        }

        static void Run(MonoBehaviour component, string methodName, params object[] args)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            component.GetType().GetMethod(methodName, flags)?.Invoke(component, args);
        }
    }

    public class Transform
    {
        // The console shows each new line last, on top.
        public void SetAsLastSibling()
        {
        }
    }

    public enum RuntimePlatform
    {
        Android,
        LinuxPlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        // A prefab file holds the full type names of its components, one a line.
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Unlike Unity, the loaded prefab is a scene object whose components already ran, and
            // a missing file throws rather than giving null.
            GameObject prefab = new GameObject(path);
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab")))
            {
                prefab.AddComponent(Type.GetType(line));
            }
            return prefab;
        }
    }

    public class AndroidJavaObject(string name) : IDisposable
    {
        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(name + "." + fieldName);

        public void Call(string methodName, params object[] args) => Console.WriteLine("Android: " + methodName + "(" + string.Join(", ", args) + ")");

        public override string ToString() => name;

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass(string className) : AndroidJavaObject(className)
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        string value = "";

        public string text
        {
            get => value;
            set => Console.WriteLine("Text: " + (this.value = value));
        }
    }
}
