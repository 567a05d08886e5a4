// Stand-in for Unity's frame loop, input, files and resources (UnityEngine): not part of the game.
// The Player runs the frames and feeds the input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>The frame loop, run by the Player.</summary>
    public static class PlayerLoop
    {
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        /// <summary>Particle systems and bodies, moved on after the scripts each frame.</summary>
        private static List<Component> stepped = new List<Component>();
        internal static List<Object> destroyQueue = new List<Object>();

        private static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && !b.pendingDestroy && b.enabled && !b.gameObject.pendingDestroy && b.gameObject.activeInHierarchy;
        }

        /// <summary>Start and Update in creation order, then tweens, particles and bodies, then what was destroyed.</summary>
        public static void RunFrame()
        {
            // RunFrame calls only Start and Update on scripts; Unity's frame also runs FixedUpdate
            // and LateUpdate, which this loop does not call.
            MonoBehaviour[] list = behaviours.ToArray();
            foreach (MonoBehaviour b in list)
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    b.CallByName("Start");
                }
            }
            foreach (MonoBehaviour b in list)
            {
                if (Runs(b) && b.started)
                {
                    b.CallByName("Update");
                }
            }
            DG.Tweening.Tweener.StepAll(Time.deltaTime);
            foreach (Component c in stepped.ToArray())
            {
                if (!c.destroyed && c.gameObject.activeInHierarchy)
                {
                    c.Step(Time.deltaTime);
                }
            }
            FlushDestroyed();
            Input.Clear();
        }

        private static void FlushDestroyed()
        {
            Object[] queue = destroyQueue.ToArray();
            destroyQueue.Clear();
            foreach (Object o in queue)
            {
                if (o is GameObject go)
                {
                    DestroyTree(go);
                    go.transform.parentTransform?.children.Remove(go.transform);
                }
                else if (o is Component c)
                {
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                }
            }
            behaviours.RemoveAll(b => b.destroyed);
            stepped.RemoveAll(c => c.destroyed);
        }

        internal static void Step(Component c)
        {
            if (!stepped.Contains(c))
            {
                stepped.Add(c);
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.children)
            {
                DestroyTree(child.gameObject);
            }
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            go.destroyed = true;
            GameObject.sceneObjects.Remove(go);
        }

        /// <summary>The scene's root objects, in creation order.</summary>
        public static IEnumerable<GameObject> Roots()
        {
            return GameObject.sceneObjects.Where(go => go.transform.parent is null).ToArray();
        }
    }

    public static class Time
    {
        /// <summary>Every frame is 0.02 s.</summary>
        public static float deltaTime = 0.02f;
    }

    public enum KeyCode
    {
        None,
        A,
        D,
        LeftArrow,
        RightArrow,
        Mouse0
    }

    /// <summary>Input for one frame, fed by the Player and cleared at the end of the frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        private static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static bool leftUp;

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonUp(int button)
        {
            // Buttons other than 0 always read false here, unlike Unity, which also tracks the
            // right and middle buttons.
            return button == 0 && leftUp;
        }

        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        /// <summary>A left click at a screen point: pressed and released in one frame.</summary>
        public static void Click(Vector3 screenPoint)
        {
            mousePosition = screenPoint;
            keysDown.Add(KeyCode.Mouse0);
            leftUp = true;
        }

        public static void ReleaseLeft()
        {
            leftUp = true;
        }

        internal static void Clear()
        {
            keysDown.Clear();
            leftUp = false;
            if (EventSystems.EventSystem.current != null)
            {
                EventSystems.EventSystem.current.overUI = false;
            }
        }
    }

    public static class Application
    {
        public static bool isQuitting;

        /// <summary>A folder beside the program.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            // Only sets a flag here; Unity's Quit closes the built player.
            isQuitting = true;
        }
    }

    /// <summary>Kept in a file under persistentDataPath, read at every call.</summary>
    public static class PlayerPrefs
    {
        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        prefs[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
            }
            return prefs;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            // A stored value that is not an integer makes int.Parse throw here, where Unity's
            // GetInt returns the default.
            return Read().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value.ToString();
            // Each SetInt rewrites the whole file at once; Unity keeps prefs in memory and writes
            // them on Save or when the application quits.
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }

        public static void LogException(Exception exception)
        {
            // Only the type name and message are printed; Unity logs the whole exception with its
            // stack trace.
            LogError(exception.GetType().Name + ": " + exception.Message);
        }

        /// <summary>
        /// Draws nothing; Unity shows the line in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    /// <summary>
    /// Prefabs are built from Resources/&lt;path&gt;.txt beside the program; art and sound are not in the
    /// project, so a Sprite or AudioClip is a blank placeholder named after its path.
    /// </summary>
    public static class Resources
    {
        private static Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).Name + ":" + path;
            if (!loaded.TryGetValue(key, out Object asset))
            {
                if (typeof(T) == typeof(GameObject))
                {
                    asset = LoadPrefab(path);
                }
                else
                {
                    // Any non-prefab type gets a fresh blank asset even when no such file exists,
                    // where Unity's Load returns null.
                    asset = (Object)Activator.CreateInstance(typeof(T));
                    asset.name = path.Substring(path.LastIndexOf('/') + 1);
                }
                loaded[key] = asset;
            }
            return asset as T;
        }

        private static GameObject LoadPrefab(string path)
        {
            string root = Path.Combine(AppContext.BaseDirectory, "Resources");
            string file = Directory.Exists(root) ? Directory.EnumerateFiles(root, "*.txt", SearchOption.AllDirectories)
                .FirstOrDefault(f => string.Equals(Path.GetRelativePath(root, f).Replace('\\', '/'), path + ".txt", StringComparison.OrdinalIgnoreCase)) : null;
            if (file == null)
            {
                return null;
            }
            GameObject.buildingAsset = true;
            try
            {
                return Prefab.Build(File.ReadAllLines(file));
            }
            finally
            {
                GameObject.buildingAsset = false;
            }
        }
    }

    /// <summary>
    /// One object a line, two spaces of indent a level: name (a leading ! starts it inactive), then its
    /// components by class name; "RectTransform=W,H" gives a size, " | text" a Text's starting text.
    /// </summary>
    internal static class Prefab
    {
        internal static GameObject Build(string[] lines)
        {
            List<Transform> levels = new List<Transform>();
            GameObject root = null;
            foreach (string raw in lines)
            {
                if (raw.Trim().Length == 0)
                {
                    continue;
                }
                int level = (raw.Length - raw.TrimStart(' ').Length) / 2;
                string line = raw.TrimStart(' ');
                string text = null;
                int bar = line.IndexOf(" |");
                if (bar >= 0)
                {
                    text = line.Substring(bar + 2).TrimStart(' ');
                    line = line.Substring(0, bar);
                }
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                bool active = !words[0].StartsWith("!");
                GameObject go = new GameObject(words[0].TrimStart('!'));
                foreach (string word in words.Skip(1))
                {
                    string[] parts = word.Split('=');
                    Component c = go.AddComponent(FindType(parts[0]));
                    if (c is RectTransform rt && parts.Length > 1)
                    {
                        string[] size = parts[1].Split(',');
                        rt.sizeDelta = new Vector2(float.Parse(size[0]), float.Parse(size[1]));
                    }
                }
                if (text != null)
                {
                    go.GetComponent<UI.Text>().text = text;
                }
                go.SetActive(active);
                if (level > 0)
                {
                    go.transform.SetParent(levels[level - 1], false);
                }
                else
                {
                    root = go;
                }
                if (levels.Count > level)
                {
                    levels.RemoveRange(level, levels.Count - level);
                }
                levels.Add(go.transform);
            }
            return root;
        }

        private static Type FindType(string name)
        {
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException)
                {
                    continue;
                }
                Type found = types.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
                if (found != null)
                {
                    return found;
                }
            }
            throw new ArgumentException("No component named " + name);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped; Unity's inspector draws it above the field.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Stand-in: the game only imports this namespace; the Player loads the scenes.</summary>
    public static class SceneManager
    {
    }
}
