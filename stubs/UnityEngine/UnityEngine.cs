// A stand-in for the Unity engine: only the members that the scripts in src/Assets/Assets,
// the example and the tests call. The host builds each scene's objects and calls PlayerLoop.Frame
// once a frame, as Unity's scenes and player loop would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            return SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 up => new Vector3(0, 1, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        // What the host sets for the current frame.
        public static Touch[] touches = new Touch[0];
        public static KeyCode keyUp;

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyUp(KeyCode key) => keyUp == key;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds, where Unity's deltaTime is the measured time of the last frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1080 by 1920 screen, where Unity reports the real display size.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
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
        /// <summary>
        /// A settable field that Quit clears, where Unity's isPlaying is read-only and its Quit
        /// closes the player.
        /// </summary>
        public static bool isPlaying = true;

        public static void Quit()
        {
            isPlaying = false;
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        public Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public static class Resources
    {
        public static T[] LoadAll<T>(string path) where T : Sprite, new()
        {
            return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path)).OrderBy(f => f)
                .Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }

    public static class PlayerLoop
    {
        // One frame: a pending scene load, then Start once for each new script, FixedUpdate, Update.
        // The input is the frame's alone; a scene that a script loads runs its first frame at once.
        public static void Frame()
        {
            SceneManager.Load();
            // Start, FixedUpdate and Update each run at most once per frame here, where Unity runs
            // FixedUpdate on its own fixed timestep, from zero to several times a frame.
            foreach (var method in new[] { "Start", "FixedUpdate", "Update" })
            {
                foreach (var script in SceneManager.objects.Where(o => o.activeSelf)
                    .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray())
                {
                    if (method == "Start" ? script.started : !script.started)
                        continue;
                    script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
                    script.started = true;
                }
            }
            Input.touches = new Touch[0];
            Input.keyUp = 0;
            if (SceneManager.loading)
                Frame();
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        /// <summary>
        /// Setting maxValue here leaves the stored value as it is, where Unity's Slider clamps the
        /// value again to the new range.
        /// </summary>
        public float minValue = 0, maxValue = 1;
        float current;

        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public Action onClick;
        public Image image => gameObject.GetComponent<Image>();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;

        public GameObject[] GetRootGameObjects() => SceneManager.objects.ToArray();
    }

    public static class SceneManager
    {
        // The build list, and what builds a scene's objects when it is loaded: both set by the host.
        public static string[] scenesInBuild;
        public static Action<Scene> sceneLoaded;
        internal static List<GameObject> objects = new List<GameObject>();
        static Scene active, pending = new Scene { buildIndex = -1 };

        public static void LoadScene(string sceneName)
        {
            LoadScene(Array.IndexOf(scenesInBuild, sceneName));
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = new Scene { name = scenesInBuild[sceneBuildIndex], buildIndex = sceneBuildIndex };
        }

        public static Scene GetActiveScene() => active;
        internal static bool loading => pending.buildIndex >= 0;

        internal static void Load()
        {
            if (!loading)
                return;
            objects.Clear();
            active = pending;
            pending.buildIndex = -1;
            sceneLoaded(active);
        }
    }
}
