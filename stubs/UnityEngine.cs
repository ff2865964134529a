// A stand-in for the Unity engine: only the members that the game's scripts call, and those that the
// example host and the tests use to drive and read it. No physics and no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { A, D, E, R, Space, LeftArrow, RightArrow, RightShift }

    public struct Vector2
    {
        public float x, y;

        public static Vector2 up => new Vector2 { y = 1 };
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2 { x = a.x + b.x, y = a.y + b.y };
        public static Vector2 operator *(Vector2 a, float d) => new Vector2 { x = a.x * d, y = a.y * d };
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2})");
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 up => new Vector3 { y = 1 };
        public static Vector3 down => new Vector3 { y = -1 };
        public static Vector3 left => new Vector3 { x = -1 };
        public static Vector3 right => new Vector3 { x = 1 };
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3 { x = a.x + b.x, y = a.y + b.y, z = a.z + b.z };
        public static Vector3 operator *(Vector3 a, float d) => new Vector3 { x = a.x * d, y = a.y * d, z = a.z * d };
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed at 0.02, whereas Unity gives the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 totalForce { get; private set; }

        /// <summary>
        /// The force here only accumulates and is never applied or reset; Unity applies it in the
        /// physics step and clears totalForce afterwards.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            totalForce = totalForce + force;
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public Transform transform { get; } = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A method that no component has is skipped silently here, whereas Unity by default logs
        /// an error when a message has no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        // The host's call at each frame, with the keys held in it.
        public static void SetKeys(params KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        static Scene active;
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// This loads synchronously and raises sceneLoaded before returning, whereas Unity finishes
        /// LoadScene in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            active = new Scene { buildIndex = sceneBuildIndex };
            sceneLoaded?.Invoke(active);
        }
    }
}
