// Stand-in for Unity's engine (UnityEngine): only the members that src/ and the engine's part
// (tests, example/) use. Objects live in a plain list; no scenes are loaded here.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        /// <summary>
        /// There are no scene loads here, so every object already outlives its scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> sceneObjects = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            sceneObjects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return sceneObjects.Find(obj => obj.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, public or not, on every component that has it, as the
        /// engine does for Start and for messages from the Android side.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the coroutine through to its end; a WWW has finished by the time it is yielded.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// From min up to but not including max, as the engine's int overload.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class RequireComponent : System.Attribute
    {
        public RequireComponent(System.Type type)
        {
        }
    }

    public class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.SocialPlatforms
{
}
