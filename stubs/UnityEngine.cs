// Stand-in for the Unity engine (UnityEngine): objects, components, lifecycle, coroutines, camera,
// 2D point queries, renderers, input, time, PlayerPrefs and Resources, with the members the
// scripts call and the behaviour they rely on. The class Engine at the end is not Unity's: it is
// what the player uses to drive this stand-in (frames, input, scenes, resources, paths).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        internal bool _destroyed;
        /// <summary>
        /// A component gets a name of its own here, null unless set, whereas in Unity a component's
        /// name is its game object's name.
        /// </summary>
        public string name { get; set; }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o._destroyed; }
        public static bool operator ==(Object x, Object y) { return Dead(x) || Dead(y) ? Dead(x) && Dead(y) : ReferenceEquals(x, y); }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && _destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null)) Engine.Later.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
        }
        public static void DestroyImmediate(Object obj) { Engine.Kill(obj); }

        public static Object Instantiate(Object original)
        {
            var go = original as GameObject ?? ((Component)original).gameObject;
            var clone = Engine.Clone(go);
            return original is GameObject ? clone : clone._components[go._components.IndexOf((Component)original)];
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Live().SelectMany(g => g._components).OfType<T>().ToArray();
        }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;
        public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();
        internal bool _asset, _active = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            Engine.Objects.Add(this);
            _components.Add(new Transform { _go = this });
        }

        public Transform transform { get { return (Transform)_components[0]; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; }
        public int layer { get; set; }
        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy { get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool InScene { get { return !_destroyed && !transform.Root()._go._asset; } }

        public void SetActive(bool value)
        {
            _active = value;
            if (value && InScene && activeInHierarchy) Engine.AwakeAll(this);
        }

        public T AddComponent<T>() where T : Component
        {
            T c;
            if (typeof(T) == typeof(RectTransform))
            {
                var old = transform;
                c = (T)(Component)new RectTransform();
                old.CopyTo((Transform)(Component)c);
                _components[0] = c;
            }
            else
            {
                c = (T)Activator.CreateInstance(typeof(T), true);
                _components.Add(c);
            }
            c._go = this;
            if (c is TextMesh) _components.Add(new MeshRenderer { _go = this, _text = (TextMesh)(Component)c });
            if (!Engine.Loading && InScene && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>() { return _components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return _components.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>()
        {
            return transform.Tree().Where(t => t == transform || t._go.activeInHierarchy)
                .SelectMany(t => t._go._components.OfType<T>()).ToArray();
        }

        /// <summary>
        /// Only a plain name match is tried here: a name with slashes is not walked as a hierarchy
        /// path, unlike Unity, which treats it as a path.
        /// </summary>
        public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }
        /// <summary>
        /// A tag that no live object carries, defined or not, gives null here; Unity throws for a
        /// tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.Live().FirstOrDefault(g => g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject _go;
        internal bool _awoken, _started;
        public GameObject gameObject { get { return _go; } }
        public Transform transform { get { return _go.transform; } }
        public string tag { get { return _go.tag; } set { _go.tag = value; } }
        public T GetComponent<T>() { return _go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return _go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return _go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return _go.GetComponentsInChildren<T>(); }
    }

    public class Transform : Component
    {
        internal Transform _parent;
        internal List<Transform> _children = new List<Transform>();
        private Vector3 _localPosition;
        private Quaternion _localRotation = Quaternion.identity;
        private Vector3 _localScale = Vector3.one;

        internal void CopyTo(Transform t)
        {
            t._parent = _parent; t._children = _children; t._localPosition = _localPosition;
            t._localRotation = _localRotation; t._localScale = _localScale;
            foreach (var c in _children) c._parent = t;
            if (_parent != null) _parent._children[_parent._children.IndexOf(this)] = t;
        }

        internal Transform Root() { return _parent == null ? this : _parent.Root(); }
        internal IEnumerable<Transform> Tree() { return new[] { this }.Concat(_children.ToList().SelectMany(c => c.Tree())); }

        public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
        public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }
        public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }
        public Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); } }
        public Quaternion rotation
        {
            get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
            set { _localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }
        public Vector3 position
        {
            get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
            set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
        }

        /// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
        public Transform parent
        {
            get { return _parent; }
            set
            {
                Vector3 p = position, s = lossyScale;
                var r = rotation;
                if (_parent != null) _parent._children.Remove(this);
                _parent = value;
                if (value != null) value._children.Add(this);
                position = p;
                rotation = r;
                var ps = value == null ? Vector3.one : value.lossyScale;
                _localScale = new Vector3(ps.x == 0 ? s.x : s.x / ps.x, ps.y == 0 ? s.y : s.y / ps.y, ps.z == 0 ? s.z : s.z / ps.z);
            }
        }

        public int childCount { get { return _children.Count; } }
        public Transform GetChild(int index) { return _children[index]; }
        /// <summary>
        /// Only direct children with a matching name are searched; Unity's Transform.Find also
        /// accepts a slash-separated path down the hierarchy.
        /// </summary>
        public Transform Find(string n) { return _children.FirstOrDefault(c => c._go.name == n); }
        [Obsolete("FindChild has been deprecated. Use Find instead")]
        public Transform FindChild(string n) { return Find(n); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine to its first yield; returns null if it ended without yielding.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { _owner = this, _routine = routine };
            return c.Step() ? Engine.Routines.AddAndReturn(c) : null;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour _owner;
        internal IEnumerator _routine;
        internal float _until;
        internal int _frame;

        internal bool Step()
        {
            try
            {
                if (!_routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            _frame = Engine.FrameCount;
            // Any yield other than WaitForSeconds resumes on the next frame, so yielding a nested
            // Coroutine does not wait for it to finish here, unlike Unity.
            var w = _routine.Current as WaitForSeconds;
            _until = w == null ? 0 : Time.time + w._seconds;
            return true;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float _seconds;
        public WaitForSeconds(float seconds) { _seconds = seconds; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main
        {
            get { return Engine.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        /// <summary>
        /// Every camera is treated as orthographic with this half-height and screen aspect; there
        /// is no perspective projection here, unlike Unity, whose cameras can be perspective.
        /// </summary>
        Vector3 HalfSize { get { return new Vector3(orthographicSize * Screen.width / Screen.height, orthographicSize, 1); } }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            var h = HalfSize;
            var p = transform.position;
            return new Vector3(p.x + (v.x * 2 - 1) * h.x, p.y + (v.y * 2 - 1) * h.y, p.z + v.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            var h = HalfSize;
            var p = transform.position;
            return new Vector3(((w.x - p.x) / h.x + 1) / 2, ((w.y - p.y) / h.y + 1) / 2, w.z - p.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z)); }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var v = WorldToViewportPoint(w);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }
        /// <summary>An orthographic camera looking along +z: the ray starts on the near plane.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0.3f)), Vector3.forward);
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        internal virtual Vector2 Size { get { return Vector2.zero; } }
        public Bounds bounds { get { return Engine.BoxBounds(transform, offset, Size); } }
        internal bool Contains(Vector2 point)
        {
            var l = transform.InverseTransformPoint(point);
            return Math.Abs(l.x - offset.x) <= Size.x / 2 && Math.Abs(l.y - offset.y) <= Size.y / 2;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Vector2 Size { get { return size; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public Vector2 point { get; set; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Along the camera's axis a 2D ray has no direction: these are point queries, returning the
        /// enabled box colliders on the masked layers that contain the origin.
        /// </summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            return Engine.Live().Where(g => (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g._components.OfType<Collider2D>())
                .Where(c => c.enabled && c.Contains(origin))
                .Select(c => new RaycastHit2D { collider = c, point = origin }).ToArray();
        }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return RaycastAll(origin, direction, Mathf.Infinity, -5); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            return RaycastAll(origin, direction, distance, layerMask).FirstOrDefault();
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, unlike Unity, which returns null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>();
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetColor(string name, Color value) { _colors[name] = value; }
        public Color GetColor(string name) { return _colors.TryGetValue(name, out var c) ? c : Color.white; }
    }

    public class Sprite : Object { }
    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        private readonly Dictionary<int, Color> _pixels = new Dictionary<int, Color>();
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public void SetPixel(int x, int y, Color color) { _pixels[y * width + x] = color; }
        public Color GetPixel(int x, int y) { return _pixels.TryGetValue(y * width + x, out var c) ? c : Color.white; }
        public void Apply(bool updateMipmaps) { }
    }

    public class Renderer : Component
    {
        private Material _material;
        public bool enabled { get; set; } = true;
        public Material material { get { return _material ?? (_material = new Material(Shader.Find("Sprites/Default"))); } set { _material = value; } }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    /// <summary>A sprite is 1x1 world units at scale 1.</summary>
    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
        public override Bounds bounds { get { return Engine.BoxBounds(transform, Vector2.zero, Vector2.one); } }
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] _positions = new Vector3[2];
        public bool useWorldSpace { get; set; } = true;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float startWidth { get; set; } = 1;
        public float endWidth { get; set; } = 1;
        public int positionCount { get { return _positions.Length; } set { Array.Resize(ref _positions, value); } }
        [Obsolete("Use startColor and endColor")]
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        [Obsolete("Use startWidth and endWidth")]
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        [Obsolete("Use positionCount")]
        public void SetVertexCount(int count) { positionCount = count; }
        public void SetPosition(int index, Vector3 position) { _positions[index] = position; }
        public void SetPositions(Vector3[] positions) { _positions = (Vector3[])positions.Clone(); }
        public Vector3 GetPosition(int index) { return _positions[index]; }
        public override Bounds bounds
        {
            get
            {
                // useWorldSpace is ignored: positions are always taken as world points here,
                // whereas Unity transforms them by the renderer's transform when it is false.
                var b = new Bounds(_positions[0], Vector3.zero);
                foreach (var p in _positions) b.Encapsulate(p);
                return b;
            }
        }
    }

    public class TrailRenderer : Renderer
    {
        public float startWidth { get; set; }
        public float time { get; set; }
    }

    /// <summary>Draws a TextMesh: its box grows with the text (0.1 x 0.2 units a character at size 1).</summary>
    public class MeshRenderer : Renderer
    {
        internal TextMesh _text;
        public override Bounds bounds
        {
            get
            {
                if (_text == null) return base.bounds;
                var lines = (_text.text ?? "").Split('\n');
                var size = new Vector2(0.1f * _text.characterSize * lines.Max(l => l.Length), 0.2f * _text.characterSize * lines.Length);
                return Engine.BoxBounds(transform, new Vector2(size.x / 2, -size.y / 2), size);
            }
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public float characterSize { get; set; } = 1;
    }

    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1;
        public bool useAutoMass { get; set; }
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        /// <summary>
        /// Both calls add the raw amount straight to the velocity, ignoring mode and mass, and
        /// nothing here ever moves the body or applies gravity; in Unity, Force is scaled by the
        /// time step and mass, and Impulse by mass.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode) { velocity += force; }
        public void AddTorque(float torque, ForceMode2D mode) { angularVelocity += torque; }
    }

    public static class Application
    {
        public static bool isEditor { get; set; }
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        /// <summary>
        /// Only sets a flag for the player to read, whereas a Unity build closes.
        /// </summary>
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
        public static void LogException(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Engine.Output(e.GetType().Name + ": " + e.Message);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// A fixed step that only the player changes, not the measured frame time as in Unity.
        /// </summary>
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public enum KeyCode { None, UpArrow, DownArrow, LeftArrow, RightArrow }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        internal static Touch[] _touches = new Touch[0];
        internal static HashSet<KeyCode> _keys = new HashSet<KeyCode>();
        internal static bool _mouseDown;
        internal static float _scroll;
        /// <summary>
        /// Always true here; Unity reports what the device supports.
        /// </summary>
        public static bool touchSupported { get { return true; } }
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode key) { return _keys.Contains(key); }
        /// <summary>
        /// Only button 0 is ever reported here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && _mouseDown; }
        /// <summary>
        /// Any other axis name gives 0 here; Unity returns the configured axis input and throws for
        /// a name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? _scroll : 0; }
        public static int touchCount { get { return _touches.Length; } }
        public static Touch[] touches { get { return (Touch[])_touches.Clone(); } }
        public static Touch GetTouch(int index) { return _touches[index]; }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> _values;
        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (_values == null)
                    _values = File.Exists(Engine.PlayerPrefsPath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Engine.PlayerPrefsPath))
                        : new Dictionary<string, JsonElement>();
                return _values;
            }
        }
        internal static void Reload() { _values = null; }
        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            // Every change is written to the file at once, whereas Unity writes PlayerPrefs to
            // disk on Save or on quitting.
            File.WriteAllText(Engine.PlayerPrefsPath, JsonSerializer.Serialize(Values));
        }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) File.WriteAllText(Engine.PlayerPrefsPath, JsonSerializer.Serialize(Values)); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.Assets.TryGetValue(path, out var o) ? o : null; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            var o = Load(path);
            return systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    /// <summary>Not Unity's: what the player uses to drive the stand-in.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Coroutine> Routines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<float, Object>> Later = new List<KeyValuePair<float, Object>>();
        /// <summary>A wait or a delayed Destroy ends on the frame that reaches its time within this
        /// margin, so the rounding of the summed frame times never adds a frame.</summary>
        const float Slack = 0.001f;
        internal static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
        static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        static readonly Dictionary<int, Vector2> Held = new Dictionary<int, Vector2>();
        static readonly HashSet<int> Moved = new HashSet<int>(), Lifted = new HashSet<int>();
        internal static bool Loading;
        static string _pendingScene;

        public static Action<string> Output = Console.WriteLine;
        private static string _prefsPath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        public static string PlayerPrefsPath
        {
            get { return _prefsPath; }
            set { _prefsPath = value; PlayerPrefs.Reload(); }
        }
        public static bool QuitRequested { get; internal set; }
        public static string SceneName { get; private set; }
        public static int FrameCount { get; private set; }

        internal static Coroutine AddAndReturn(this List<Coroutine> list, Coroutine c) { list.Add(c); return c; }

        internal static IEnumerable<GameObject> Live() { return Objects.Where(g => g.InScene && g.activeInHierarchy).ToList(); }

        internal static Bounds BoxBounds(Transform t, Vector2 offset, Vector2 size)
        {
            var b = new Bounds(t.TransformPoint(offset), Vector3.zero);
            for (var i = 0; i < 4; i++)
                b.Encapsulate(t.TransformPoint(new Vector3(offset.x + (i % 2 - .5f) * size.x, offset.y + (i / 2 - .5f) * size.y)));
            return b;
        }

        /// <summary>Builds a prefab out of the scene: it gets no Awake, Start or Update.</summary>
        public static GameObject RegisterPrefab(string path, Action<GameObject> build)
        {
            var go = new GameObject(path.Split('/').Last()) { _asset = true };
            build(go);
            Assets[path] = go;
            return go;
        }
        public static void RegisterResource(string path, Object asset) { Assets[path] = asset; }
        public static void RegisterScene(string name, Action build) { Scenes[name] = build; }

        /// <summary>Unity sets a scene's serialized fields before any Awake: Awake runs once the builder ends.</summary>
        public static void LoadSceneNow(string name)
        {
            foreach (var g in Objects.Where(g => g.InScene && g.transform.parent == null).ToList()) Kill(g);
            Routines.Clear();
            SceneName = name;
            Loading = true;
            try { Scenes[name](); }
            finally { Loading = false; }
            foreach (var g in Objects.Where(g => g.InScene && g.transform.parent == null).ToList())
                if (g.InScene && g.activeInHierarchy) AwakeAll(g);
        }
        internal static void RequestScene(string name) { _pendingScene = name; }

        internal static void Awake(Component c)
        {
            if (c._awoken || !(c is MonoBehaviour)) return;
            c._awoken = true;
            Call(c, "Awake");
        }
        internal static void AwakeAll(GameObject g)
        {
            foreach (var t in g.transform.Tree().Where(t => t._go.activeInHierarchy))
                foreach (var c in t._go._components.ToList()) Awake(c);
        }

        /// <summary>
        /// Only Awake, Start and Update are ever sent here; Unity also sends messages such as
        /// OnEnable, FixedUpdate, LateUpdate and OnDestroy, none of which run.
        /// </summary>
        static void Call(Component c, string message)
        {
            var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return;
            try { m.Invoke(c, null); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var root = CloneTree(original, null, map);
            root.name = original.name + "(Clone)";
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && !(o is Transform) && map.TryGetValue(o, out var n)) f.SetValue(c, n);
            if (!Loading && root.activeInHierarchy) AwakeAll(root);
            return root;
        }

        static GameObject CloneTree(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.name) { tag = g.tag, layer = g.layer, _active = g._active };
            map[g] = n;
            var t = (Transform)g.transform.ShallowCopy();
            t._go = n; t._parent = parent; t._children = new List<Transform>();
            n._components[0] = t;
            map[g.transform] = t;
            if (parent != null) parent._children.Add(t);
            foreach (var c in g._components.Skip(1))
            {
                var k = (Component)c.ShallowCopy();
                k._go = n; k._awoken = k._started = false;
                n._components.Add(k);
                map[c] = k;
            }
            foreach (var child in g.transform._children) CloneTree(child._go, t, map);
            return n;
        }

        internal static void Kill(Object o)
        {
            if (ReferenceEquals(o, null) || o._destroyed) return;
            if (o is GameObject g)
            {
                foreach (var c in g.transform._children.ToList()) Kill(c._go);
                foreach (var c in g._components) c._destroyed = true;
                if (g.transform._parent != null) g.transform._parent._children.Remove(g.transform);
                g._destroyed = true;
                Objects.Remove(g);
            }
            else if (o is Transform t) Kill(t._go);
            else
            {
                o._destroyed = true;
                if (o is Component c) c._go._components.Remove(c);
            }
        }

        /// <summary>Sets the input of the next frame.</summary>
        public static void Key(KeyCode key) { Input._keys.Add(key); }
        public static void Click(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); Input._mouseDown = true; }
        public static void Scroll(float amount) { Input._scroll = amount; }
        public static void Touch(int id, float x, float y)
        {
            if (Held.TryGetValue(id, out var p) && !p.Equals(new Vector2(x, y))) Moved.Add(id);
            Held[id] = new Vector2(x, y);
        }
        public static void Release(int id) { if (Held.ContainsKey(id)) Lifted.Add(id); }
        public static void ReleaseAll() { foreach (var id in Held.Keys) Lifted.Add(id); }

        static readonly HashSet<int> Seen = new HashSet<int>();

        /// <summary>Start runs before a behaviour's first Update (for a new scene, before it is shown).</summary>
        static void StartPass()
        {
            foreach (var b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b._started && b.enabled))
            {
                b._started = true;
                Call(b, "Start");
            }
        }

        /// <summary>One frame: input, Start, Update, coroutines, destruction, scene change; then time steps on.</summary>
        public static void Frame()
        {
            Input._touches = Held.OrderBy(h => h.Key).Select(h => new Touch
            {
                fingerId = h.Key, position = h.Value,
                phase = Lifted.Contains(h.Key) ? TouchPhase.Ended : !Seen.Contains(h.Key) ? TouchPhase.Began
                    : Moved.Contains(h.Key) ? TouchPhase.Moved : TouchPhase.Stationary
            }).ToArray();
            if (Input._touches.Length == 1 && Input._touches[0].phase == TouchPhase.Began) Click(Input._touches[0].position.x, Input._touches[0].position.y);
            else if (Input._touches.Length == 1) Input.mousePosition = Input._touches[0].position;

            StartPass();
            foreach (var b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b._started && b.enabled && !b._destroyed && b._go.activeInHierarchy))
                Call(b, "Update");
            foreach (var c in Routines.ToList())
            {
                if (c._owner._destroyed || !c._owner._go.activeInHierarchy) Routines.Remove(c);
                else if (c._frame < FrameCount && Time.time + Slack >= c._until && !c.Step()) Routines.Remove(c);
            }
            foreach (var d in Later.Where(d => d.Key <= Time.time + Slack).ToList())
            {
                Later.Remove(d);
                Kill(d.Value);
            }
            if (_pendingScene != null)
            {
                var s = _pendingScene;
                _pendingScene = null;
                LoadSceneNow(s);
                StartPass();
            }

            foreach (var t in Input._touches) Seen.Add(t.fingerId);
            foreach (var id in Lifted) { Held.Remove(id); Seen.Remove(id); }
            Lifted.Clear();
            Moved.Clear();
            Input._keys.Clear();
            Input._mouseDown = false;
            Input._scroll = 0;
            Time.time += Time.deltaTime;
            FrameCount++;
        }
    }
}
