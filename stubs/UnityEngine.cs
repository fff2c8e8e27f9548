// Stand-in for the Unity engine (UnityEngine and its UI, Events, SceneManagement and SocialPlatforms
// namespaces): only the members that the scripts call, plus Engine, the player loop that a host runs.
// No drawing and no physics simulation. A frame runs Start, Update, due Invokes, coroutines and
// LateUpdate; a coroutine waiting on a WWW holds its frame until the request is done.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a ? (object)a == (object)b : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override string ToString() => name;

        public static void DestroyImmediate(Object obj) => Engine.Destroy(obj);
        /// <summary>
        /// The target is cast to GameObject, so passing a component throws here, while Unity keeps
        /// the component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal bool keep;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = (Transform)Add(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (var type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            var component = Add((Component)Activator.CreateInstance(componentType));
            // Awake runs at once even on an inactive object, unlike Unity, which delays Awake
            // until the object is first active.
            Engine.Call(component, "Awake");
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        Component Add(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));
    }

    /// <summary>The player loop and what a host does to it: scenes, frames, keys and physics messages.</summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static int frameCount;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, Func<bool> ready)> routines = new List<(MonoBehaviour, IEnumerator, Func<bool>)>();
        static readonly List<(GameObject, GameObject)> contacts = new List<(GameObject, GameObject)>();

        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);

        public static void Frame()
        {
            frameCount++;
            foreach (var (a, b) in contacts.ToList())
                Exchange(a, b, "OnCollisionStay");
            foreach (var behaviour in Live().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in Live())
                Call(behaviour, "Update");
            foreach (var invoke in invokes.Where(i => i.due <= Time.time + 0.0001f).ToList())
            {
                invokes.Remove(invoke);
                if (invoke.owner)
                    Call(invoke.owner, invoke.method);
            }
            foreach (var entry in routines.ToList())
            {
                if (!entry.owner || !entry.owner.gameObject.activeInHierarchy)
                    routines.Remove(entry);
                else if (entry.ready())
                {
                    routines.Remove(entry);
                    Step(entry.owner, entry.routine);
                }
            }
            foreach (var behaviour in Live())
                Call(behaviour, "LateUpdate");
            Input.down.Clear();
        }

        /// <summary>
        /// Unloads and builds synchronously inside the caller's frame, while Unity's
        /// SceneManager.LoadScene finishes loading in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var root in objects.Where(o => !o.keep && o.transform.parent == null).ToList())
                Destroy(root);
            contacts.Clear();
            scenes[sceneName]();
        }

        public static void Press(KeyCode key, bool hold)
        {
            Input.down.Add(key);
            if (hold)
                Input.held.Add(key);
        }

        public static void Release(KeyCode key) => Input.held.Remove(key);

        /// <summary>Both objects get OnTriggerEnter, OnCollisionEnter or OnCollisionExit with the other.</summary>
        public static void Contact(string kind, GameObject a, GameObject b)
        {
            if (kind == "part")
            {
                contacts.RemoveAll(c => c == (a, b) || c == (b, a));
                Exchange(a, b, "OnCollisionExit");
                return;
            }
            if (!(a.activeInHierarchy && b.activeInHierarchy && (a.GetComponent<Collider>()?.enabled ?? false) && (b.GetComponent<Collider>()?.enabled ?? false)))
            {
                Debug.Log("no contact between " + a.name + " and " + b.name);
                return;
            }
            if (kind == "collide")
                contacts.Add((a, b));
            Exchange(a, b, kind == "trigger" ? "OnTriggerEnter" : "OnCollisionEnter");
        }

        static void Exchange(GameObject a, GameObject b, string message)
        {
            Send(a, message, b);
            Send(b, message, a);
        }

        static void Send(GameObject target, string message, GameObject other)
        {
            object argument = message == "OnTriggerEnter" ? other.GetComponent<Collider>() : new Collision { gameObject = other };
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, message, argument);
        }

        static IEnumerable<MonoBehaviour> Live() =>
            objects.ToList().SelectMany(o => o.components.ToList()).OfType<MonoBehaviour>()
                .Where(b => b && b.enabled && b.gameObject.activeInHierarchy);

        internal static object Call(Component target, string method, params object[] arguments)
        {
            var info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
                return null;
            try
            {
                return info.Invoke(target, info.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine == null || !routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            int frame = frameCount;
            float due = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
            var www = routine.Current as WWW;
            routines.Add((owner, routine, () => frameCount > frame && Time.time >= due - 0.0001f && (www == null || www.Wait())));
        }

        internal static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (var child in gameObject.transform.children.ToList())
                    Destroy(child.gameObject);
                foreach (var component in gameObject.components)
                    component.destroyed = true;
                gameObject.transform.parent = null;
                objects.Remove(gameObject);
            }
            obj.destroyed = true;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;

        /// <summary>
        /// Setting the parent keeps localPosition as it is, whereas Unity keeps the world position
        /// by default and changes the local one.
        /// </summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Adds the offset to localPosition with no rotation or scale, whereas Unity's Translate
        /// moves along the object's own axes by default.
        /// </summary>
        public void Translate(float x, float y, float z) => localPosition = localPosition + new Vector3(x, y, z);
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##})");
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2 }

    public enum ForceMode { Impulse = 1 }

    public enum KeyCode { LeftArrow = 276, RightArrow = 275, F10 = 291 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public bool freezeRotation;
        public bool useGravity = true;
        public Vector3 velocity;
        /// <summary>
        /// Adds the force straight to velocity whatever the mode. This matches Unity's Impulse only
        /// for a mass of 1, and no mass is kept here.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;
    }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
    public class Renderer : Component { public bool enabled = true; }
    public class MeshRenderer : Renderer { }
    public class Collision { public GameObject gameObject; }
    public class Canvas : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class Animator : Behaviour
    {
        public string state;
        public readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
        public void Play(string stateName) => state = stateName;
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
        public override string ToString() => $"Sprite {rect.width}x{rect.height}";
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step, unlike Unity's measured frame time, so time is frameCount / 60: frame 90
        /// is 1.5 s.
        /// </summary>
        public static float deltaTime => 1f / 60;
        public static float time => Engine.frameCount * deltaTime;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key) || down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception) =>
            Console.WriteLine($"{exception.GetType().Name}: {exception.Message} (in {exception.TargetSite?.DeclaringType?.Name}.{exception.TargetSite?.Name})");
    }

    /// <summary>Kept in a plain text file, one key=value a line, at the path in PLAYERPREFS_FILE.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
        static Dictionary<string, string> Prefs => prefs ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => l.Substring(l.IndexOf('=') + 1))
            : new Dictionary<string, string>();

        public static int GetInt(string key) => Prefs.TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : 0;
        public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void SetInt(string key, int value) => SetString(key, value.ToString());
        /// <summary>
        /// Every set writes the file at once, while Unity keeps changes in memory until Save or
        /// quit.
        /// </summary>
        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            Save();
        }
        public static void Save() => File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static class SystemInfo
    {
        /// <summary>
        /// The host's machine id file, else the machine name, in place of a device id.
        /// </summary>
        public static string deviceUniqueIdentifier => File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
        public static string deviceModel => Environment.MachineName;
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
        public static string operatingSystem => RuntimeInformation.OSDescription;
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    /// <summary>A real HTTP request in the background: GET, or POST of a form.</summary>
    public class WWW
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task request;
        public string text, error;
        public byte[] bytes;

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            request = Task.Run(async () =>
            {
                try
                {
                    var response = form == null ? await http.GetAsync(url) : await http.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    bytes = await response.Content.ReadAsByteArrayAsync();
                    text = Encoding.UTF8.GetString(bytes);
                    if (!response.IsSuccessStatusCode)
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
            });
        }

        /// <summary>Blocks until the request ends; HttpClient's timeout bounds the wait.</summary>
        internal bool Wait()
        {
            request.Wait();
            return true;
        }

        /// <summary>Takes the size of a PNG from its header.</summary>
        public void LoadImageIntoTexture(Texture2D texture)
        {
            // Only the PNG header's width and height are read, never pixels. JPEG or other data
            // leaves the texture unchanged, which Unity would decode.
            if (bytes == null || bytes.Length < 24 || Encoding.ASCII.GetString(bytes, 1, 3) != "PNG")
                return;
            texture.width = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16));
            texture.height = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20));
        }
    }

    public static class Application
    {
        /// <summary>
        /// Only prints the address; no browser is opened.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    /// <summary>Play Games sign-in and achievements: the host signs the player in through localUser.Authenticate.</summary>
    public static class Social
    {
        public static readonly SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser();
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine($"ReportProgress {achievementID} {progress}");
            callback(true);
        }
    }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public bool authenticated;
        public void Authenticate(Action<bool> callback)
        {
            // Always succeeds and calls back at once, while a real sign-in can fail and answers
            // later.
            authenticated = true;
            callback(true);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ToList().ForEach(l => l());
        public override string ToString() => listeners.Count + " listeners";
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public class ButtonClickedEvent : Events.UnityEvent { }
    }

    public class Image : Behaviour { public Sprite sprite; }
    public class Text : Behaviour { public string text; }
}
