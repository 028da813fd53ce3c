// Stand-in for the Unity engine's scene objects: Object, GameObject, Component, Animator,
// AudioSource and Debug. What a player would see or hear is printed as it happens.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Components of T on the active objects of the loaded scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        /// <summary>Nothing here holds engine memory; the garbage collector frees a destroyed texture.</summary>
        public static void Destroy(Object obj)
        {
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(g => g.active && g.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            active = value;
            Engine.Show(name, value ? "shown" : "hidden");
        }

        /// <summary>Calls the method, of any visibility, on every component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in components.ToList())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, Engine.Any);
                if (m == null) continue;
                received = true;
                Engine.Guard(c, () => m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }));
            }
            if (!received) Engine.Show(name, "error SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Animator : Component
    {
        public void SetTrigger(string name)
        {
            Engine.Show(gameObject.name, "animation " + name);
        }
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Engine.Show(gameObject.name, "sound");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Show("log", message.ToString());
        }
    }
}
