// Stand-in for the Unity engine: the player loop, run by the host (the example or a test) one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        // The scene builder for each build index; SceneManager calls it at the end of the frame.
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static int scene = -1;
        public static readonly List<GameObject> objects = new List<GameObject>();

        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static int? sceneToLoad;
        internal static AsyncOperation loading;
        static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
        static int frame;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public float readyAt;
        }

        public static void Press(KeyCode key)
        {
            Input.down.Add(key);
        }

        public static void Hold(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        // One frame; the host's UI and physics events, if any, come after Start and before FixedUpdate.
        public static void Frame(float seconds, Action events = null)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            GameObject[] live = objects.ToArray();
            Each(live, b => awoken.Add(b), "Awake", false);
            Each(live, b => started.Add(b), "Start", true);
            try
            {
                events?.Invoke();
            }
            catch (Exception e)
            {
                Print(e);
            }
            // Unity runs FixedUpdate once per fixedDeltaTime of scaled time, so zero or several
            // times a frame; this stub runs it once whenever timeScale is above 0.
            if (Time.timeScale > 0)
                Each(live, b => true, "FixedUpdate", true);
            Each(live, b => true, "Update", true);
            foreach (Routine routine in routines.ToArray())
            {
                if (!routines.Contains(routine) || routine.frame == frame || Time.time < routine.readyAt)
                    continue;
                routines.Remove(routine);
                if (routine.owner.gameObject.activeInHierarchy && objects.Contains(routine.owner.gameObject))
                    Step(routine.owner, routine.steps);
            }
            EndFrame();
        }

        static void Each(GameObject[] live, Func<MonoBehaviour, bool> due, string message, bool onlyEnabled)
        {
            foreach (GameObject gameObject in live)
                foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
                    if (gameObject.activeInHierarchy && (behaviour.enabled || !onlyEnabled) && due(behaviour))
                        behaviour.Call(message);
        }

        static void EndFrame()
        {
            foreach (GameObject gameObject in destroyed)
                Remove(gameObject);
            destroyed.Clear();
            if (sceneToLoad is int index)
            {
                sceneToLoad = null;
                objects.Clear();
                routines.Clear();
                awoken.Clear();
                started.Clear();
                if (loading != null)
                    loading.isDone = true;
                loading = null;
                scene = index;
                scenes[index]();
            }
            Input.up.Clear();
            Input.up.UnionWith(Input.down);
            Input.down.Clear();
            frame++;
        }

        static void Remove(GameObject gameObject)
        {
            objects.Remove(gameObject);
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
            foreach (Transform child in gameObject.transform.children)
                Remove(child.gameObject);
        }

        internal static void Step(MonoBehaviour owner, IEnumerator steps)
        {
            try
            {
                if (!steps.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Print(e);
                return;
            }
            float wait = steps.Current is WaitForSeconds w ? w.seconds : 0;
            routines.Add(new Routine { owner = owner, steps = steps, frame = frame, readyAt = Time.time + wait });
        }

        internal static void Print(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    /// <summary>
    /// Only ten keys here; Unity's KeyCode has many more.
    /// </summary>
    public enum KeyCode { E, I, J, K, R, T, W, Space, Escape, Tab }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        /// <summary>
        /// Unity smooths GetAxis but not GetAxisRaw; here both return the held value unchanged.
        /// </summary>
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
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
        public static int targetFrameRate = -1;

        public static void Quit()
        {
            // Unity's Quit ends the player; here only the quitting event runs, and the host must
            // stop itself.
            quitting?.Invoke();
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class Screen
    {
        public static bool fullScreen;
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignored.Add((layer1, layer2));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal int sceneIndex;

        /// <summary>
        /// Unity's progress climbs from 0 and holds at 0.9 while activation waits; this one reads
        /// 0.9 from the start.
        /// </summary>
        public float progress => 0.9f;
        public bool isDone { get; internal set; }

        // Once allowed, the scene changes at the end of this frame.
        public bool allowSceneActivation
        {
            // Unity's flag starts true, so a load finishes by itself; here nothing loads until a
            // script sets it true, and setting it false is ignored.
            get => Engine.loading == this;
            set
            {
                if (value)
                {
                    Engine.sceneToLoad = sceneIndex;
                    Engine.loading = this;
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => new AsyncOperation { sceneIndex = sceneBuildIndex };
    }
}
