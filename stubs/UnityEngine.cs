// Stand-in for the Unity 4 engine (UnityEngine), which does not run here. It holds only the members
// that the scripts in src/ and the example host call. The host (example/) sets Input, Time and
// Screen for each frame, lays out the scenes and calls Awake, Start, Update, OnGUI and the due
// Invoke calls. Cameras are orthographic and look along +z; colliders are spheres.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1})", x, y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "x {0:0.#} y {1:0.#} w {2:0.#} h {3:0.#}", x, y, width, height);
        }
    }

    public class Texture
    {
        public string name;
    }

    public class Texture2D : Texture
    {
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public enum FontStyle { Normal, Bold }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public FontStyle fontStyle;
        public Vector2 contentOffset;
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>
    /// Immediate-mode GUI. Every control drawn in a frame is recorded in drawn. The host puts the
    /// frame's click (top-left origin) in click; the first button or slider drawn under it takes it.
    /// </summary>
    public static class GUI
    {
        public static readonly List<(string kind, string text, GUIStyle style, Rect rect)> drawn = new List<(string, string, GUIStyle, Rect)>();
        public static Vector2? click;

        public static void Box(Rect position, string text, GUIStyle style)
        {
            drawn.Add(("Box", text, style, position));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add(("Button", text, style, position));
            return Take(position) != null;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            drawn.Add(("HorizontalSlider", value.ToString(CultureInfo.InvariantCulture), null, position));
            Vector2? point = Take(position);
            if (point != null)
            {
                value = leftValue + (point.Value.x - position.x) / position.width * (rightValue - leftValue);
            }
            return Math.Clamp(value, leftValue, rightValue);
        }

        static Vector2? Take(Rect position)
        {
            Vector2? point = click;
            if (point == null || !position.Contains(point.Value))
            {
                return null;
            }
            click = null;
            return point;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public enum KeyCode { Escape }

    /// <summary>
    /// This frame's input, set by the host. Positions have a bottom-left origin.
    /// </summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static bool mouseButton0Down;
        public static KeyCode? keyDown;

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseButton0Down;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>
    /// Ints and floats kept by key for the life of the process. A missing key, or one of the other
    /// kind, reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

        public static int GetInt(string key)
        {
            return saved.TryGetValue(key, out object value) && value is int i ? i : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static float GetFloat(string key)
        {
            return saved.TryGetValue(key, out object value) && value is float f ? f : 0;
        }

        public static void SetFloat(string key, float value)
        {
            saved[key] = value;
        }
    }

    /// <summary>
    /// Loading another scene, opening a page and quitting can't happen here: each says what was asked.
    /// </summary>
    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            loadedLevelName = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
        }
    }

    public static class Mathf
    {
        /// <summary>
        /// Moves current toward target as a critically damped spring that settles in about
        /// smoothTime, over this frame's deltaTime, and keeps the spring's speed in currentVelocity.
        /// </summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            double omega = 2 / Math.Max(0.0001, smoothTime);
            double t = Time.deltaTime;
            double offset = current - target;
            double b = currentVelocity + omega * offset;
            double decay = Math.Exp(-omega * t);
            currentVelocity = (float)((currentVelocity - omega * b * t) * decay);
            return (float)(target + (offset + b * t) * decay);
        }
    }

    public class GameObject
    {
        /// <summary>
        /// The objects of the loaded scene, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> loaded = new List<GameObject>();

        public string name;
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            loaded.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return loaded.FirstOrDefault(g => g.tag == tag);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return gameObject.GetComponent<Renderer>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// Moves along the object's own axes, turned by eulerAngles about z, then x, then y.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            double rx = eulerAngles.x * Math.PI / 180, ry = eulerAngles.y * Math.PI / 180, rz = eulerAngles.z * Math.PI / 180;
            double x1 = x * Math.Cos(rz) - y * Math.Sin(rz), y1 = x * Math.Sin(rz) + y * Math.Cos(rz);
            double y2 = y1 * Math.Cos(rx) - z * Math.Sin(rx), z2 = y1 * Math.Sin(rx) + z * Math.Cos(rx);
            double x3 = x1 * Math.Cos(ry) + z2 * Math.Sin(ry), z3 = z2 * Math.Cos(ry) - x1 * Math.Sin(ry);
            position = new Vector3(position.x + (float)x3, position.y + (float)y2, position.z + (float)z3);
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Camera : Component
    {
        /// <summary>
        /// Half the screen's height in world units.
        /// </summary>
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = orthographicSize * 2 / Screen.height;
            Vector3 eye = transform.position;
            return new Ray(new Vector3(eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z), new Vector3(0, 0, 1));
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest collider in front of the ray's origin; the direction must be of length 1.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            double nearest = double.MaxValue;
            foreach (Collider collider in GameObject.loaded.SelectMany(g => g.components).OfType<Collider>())
            {
                Vector3 c = collider.transform.position, o = ray.origin, d = ray.direction;
                double along = (c.x - o.x) * d.x + (c.y - o.y) * d.y + (c.z - o.z) * d.z;
                double toCentre = (c.x - o.x) * (c.x - o.x) + (c.y - o.y) * (c.y - o.y) + (c.z - o.z) * (c.z - o.z);
                double inside = collider.radius * collider.radius - (toCentre - along * along);
                double distance = along - Math.Sqrt(Math.Max(inside, 0));
                if (inside >= 0 && distance >= 0 && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Calls asked for by Invoke, with the game time at which each falls due.
        /// </summary>
        public static readonly List<(MonoBehaviour target, string method, float time)> invoked = new List<(MonoBehaviour, string, float)>();

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void Invoke(string methodName, float time)
        {
            invoked.Add((this, methodName, Time.time + time));
        }
    }
}
