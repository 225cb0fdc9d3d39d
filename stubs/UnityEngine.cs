// Stand-in for the Unity engine: a plain replacement, written from how the scripts in src/ call it,
// that loads scenes, runs Awake, Start and Update, plays animation events and logs what scripts throw.
// It draws nothing; the start (Program.cs) prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: the live objects of the loaded scene and the frame loop.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        static List<GameObject> destroyed = new List<GameObject>();

        /// <summary>
        /// Runs one frame: Start for every behaviour that has not started, then every Update, then the
        /// frame's Destroy calls and scene load. Returns true when a scene was loaded.
        /// </summary>
        public static bool Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            // Objects made during a Start are in the list by then and start in the same frame.
            for (int i = 0; i < objects.Count; i++)
            {
                foreach (MonoBehaviour behaviour in objects[i].components.OfType<MonoBehaviour>().Where(b => !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (GameObject obj in objects.ToArray())
            {
                SendMessage(obj, "Update");
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            return SceneManager.LoadPending();
        }

        public static void Add(GameObject obj)
        {
            objects.Add(obj);
            SendMessage(obj, "Awake");
        }

        public static void Destroy(GameObject obj)
        {
            destroyed.Add(obj);
        }

        /// <summary>
        /// Calls the method of that name, public or not, on every script of the object, as an
        /// animation event or the player loop does.
        /// </summary>
        public static void SendMessage(GameObject obj, string method)
        {
            foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToArray())
            {
                Call(behaviour, method);
            }
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        public static void Log(Exception e)
        {
            Console.WriteLine("{0}: {1}", e.GetType().Name, e.Message);
        }

        public static T Find<T>() where T : class
        {
            return objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject(string name, params Component[] parts)
        {
            this.name = name;
            foreach (Component part in parts)
            {
                part.gameObject = this;
                components.Add(part);
            }
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Transform
    {
        public Vector2 localPosition;
        public Transform parent;
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Copies the object and its components, and runs the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            GameObject copy = new GameObject(original.name, original.components.Select(c => c.Copy()).ToArray());
            copy.transform.parent = parent;
            Engine.Add(copy);
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            Engine.Destroy(obj);
        }

        public static T FindFirstObjectByType<T>() where T : class
        {
            return Engine.Find<T>();
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            t = Mathf.Clamp(t, 0, 1);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2})", x, y);
        }
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate = -1;

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    /// <summary>
    /// Each trigger plays its clip, whose animation event calls the method named in events.
    /// </summary>
    public class Animator : Component
    {
        public Dictionary<string, string> events = new Dictionary<string, string>();

        public void SetTrigger(string name)
        {
            if (events.TryGetValue(name, out string method))
            {
                Engine.SendMessage(gameObject, method);
            }
        }

        // Sets which clip plays; only the renderer shows the difference.
        public void SetBool(string name, bool value)
        {
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying = true;

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Camera : Component
    {
        public static Camera main => Engine.Find<Camera>();
    }

    public class Canvas : Component
    {
        public Camera worldCamera;
    }

    public class WaitForSeconds
    {
        // Coroutines are not run, so the wait is never timed.
        public WaitForSeconds(float seconds)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The build's scenes in order: each one's name and the code that lays out its objects.
        /// </summary>
        public static List<(string name, Func<GameObject[]> build)> scenes = new List<(string, Func<GameObject[]>)>();
        static Scene active;
        static int pending = -1;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int buildIndex)
        {
            pending = buildIndex;
        }

        /// <summary>
        /// Replaces the old scene's objects with the new scene's, then runs their Awake.
        /// </summary>
        public static bool LoadPending()
        {
            if (pending == -1)
            {
                return false;
            }
            active = new Scene { buildIndex = pending, name = scenes[pending].name };
            pending = -1;
            Engine.objects.Clear();
            foreach (GameObject obj in scenes[active.buildIndex].build())
            {
                Engine.Add(obj);
            }
            return true;
        }
    }
}
