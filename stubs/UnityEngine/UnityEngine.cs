// A plain stand-in for the Unity engine, not the engine: only the members that src/ and example/
// call, so that the scripts build and run in a console. The scene is the list of objects made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        public string name;
        public bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        internal IEnumerable<Component> Components => components;
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool started;

        // One frame of the engine: each behaviour's Start once, before its first Update, then its
        // Update. A click is seen only in the frame that follows it.
        public static void Frame()
        {
            foreach (var behaviour in GameObject.scene.SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            Input.clicked = false;
        }

        void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Camera : Behaviour
    {
        public static Camera main =>
            GameObject.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Ray ScreenPointToRay(Vector3 point) => new Ray(new Vector3(point.x, point.y, 0), new Vector3(0, 0, 1));
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool clicked;

        // Stand-in only: a left click at a screen point, seen by the next frame.
        public static void Click(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            clicked = true;
        }

        public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
    }

    public class BoxCollider : Component
    {
        public Vector3 center;
        public Vector3 size;
    }

    public struct RaycastHit
    {
        public BoxCollider collider;
    }

    public static class Physics
    {
        // The nearest box collider of an active object along the ray. Rays run straight into the
        // room (+z), the only kind that ScreenPointToRay makes.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (var o in GameObject.scene)
            {
                var box = o.GetComponent<BoxCollider>();
                if (!o.active || box == null) continue;
                Vector3 c = box.center, s = box.size, p = ray.origin;
                if (Math.Abs(p.x - c.x) > s.x / 2 || Math.Abs(p.y - c.y) > s.y / 2 || c.z + s.z / 2 < p.z) continue;
                float distance = Math.Max(0, c.z - s.z / 2 - p.z);
                if (distance < nearest)
                {
                    nearest = distance;
                    hit.collider = box;
                }
            }
            return hit.collider != null;
        }
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Ray(Vector3 origin, Vector3 direction);

    public record struct Color(float r, float g, float b, float a)
    {
        public Color(float r, float g, float b) : this(r, g, b, 1) { }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color yellow => new Color(1, 1, 0);
        public static Color magenta => new Color(1, 0, 1);
        public static Color blue => new Color(0, 0, 1);
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);

        public override string ToString() => FormattableString.Invariant($"({r:0.##}, {g:0.##}, {b:0.##})");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public Color color = Color.black;
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
