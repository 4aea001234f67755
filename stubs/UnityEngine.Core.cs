// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform,
// RectTransform, Behaviour and MonoBehaviour with Unity's lifecycle (Awake, Start, Update, OnGUI),
// Invoke, coroutines and SendMessage, run in simulated time by Engine (the host's entry point).
// It renders nothing; the example host in example/ plays the scene's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroyed objects still compare unequal to null here, whereas Unity overloads == so that a
    /// destroyed Object equals null.
    /// </summary>
    public class Object
    {
        public string name { get; set; } = string.Empty;

        /// <summary>Copies a GameObject tree with its components and their field values.</summary>
        public static Object Instantiate(Object original) => Clone.Copy(original);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone.Copy(original);

        /// <summary>
        /// Destruction happens at once here, whereas Unity defers it to the end of the frame.
        /// Destroying a Transform is silently ignored here, where Unity logs an error.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c && !(c is Transform)) c.gameObject.RemoveComponent(c);
        }

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, whereas a new GameObject in Unity has a
            // plain Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.Register(this);
        }

        public Transform transform { get; internal set; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (!before && activeInHierarchy) Engine.OnActivated(this);
            else if (before && !activeInHierarchy) Engine.OnDeactivated(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (Engine.loaded && inScene && activeInHierarchy) Engine.AwakeOne(c);
        }

        internal void RemoveComponent(Component c)
        {
            c.destroyed = true;
            components.Remove(c);
        }

        /// <summary>Calls the named method, whatever its access, on every MonoBehaviour of this
        /// object; as in Unity, inactive objects receive nothing.</summary>
        public void SendMessage(string methodName, object value = null) =>
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (var c in components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || c.destroyed) continue;
                received |= Engine.CallByName(mb, methodName, value, true);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Engine.Print($"SendMessage {methodName} has no receiver on {name}");
        }

        /// <summary>Finds an active object by name, or by an "A/B" path of names.</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            foreach (var go in Engine.objects)
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                Transform t = go.transform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.gameObject.name == parts[i];
                }
                if (match) return go;
            }
            return null;
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (var child in transform.children.ToArray())
                foreach (var go in child.gameObject.Tree()) yield return go;
        }

        internal void DestroyTree()
        {
            if (destroyed) return;
            transform.SetParent(null, true);
            foreach (var go in Tree().ToList())
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
                Engine.Unregister(go);
            }
        }
    }

    public class Component : Object
    {
        internal bool destroyed, awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        internal Component ShallowCopy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<IEnumerator> coroutines = new List<IEnumerator>();

        /// <summary>Calls the named method after the delay in simulated time.</summary>
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);

        /// <summary>Runs the first step now and one step a frame after that.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add(routine);
            return new Coroutine();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public sealed class Coroutine { }
    public sealed class WaitForEndOfFrame { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentT;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get => parentT;
            set => SetParent(value, true);
        }

        /// <summary>Re-parents; with worldPositionStays the world pose is kept, as Unity does.</summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentT) return;
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            parentT?.children.Remove(this);
            parentT = newParent;
            parentT?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parentT == null ? Vector3.one : parentT.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool nowActive = gameObject.activeInHierarchy;
            if (!wasActive && nowActive) Engine.OnActivated(gameObject);
            else if (wasActive && !nowActive) Engine.OnDeactivated(gameObject);
        }

        static float Div(float a, float b) => Math.Abs(b) < 1e-6f ? a : a / b;

        public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
            set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value);
        }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 q = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(q.x, s.x), Div(q.y, s.y), Div(q.z, s.z));
        }

        /// <summary>Finds a direct child by name, or a path of names; inactive children too.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];

        /// <summary>Turns about the object's own axes, as Unity's default Space.Self.</summary>
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.magnitude > 1e-6f) rotation = Quaternion.LookRotation(dir, Vector3.up);
        }
    }

    /// <summary>Every GameObject's transform is one of these, so UI lookups always work.</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        /// <summary>The position relative to the anchor point (anchors joined at anchorMax), in the
        /// parent rectangle's centre-based coordinates.</summary>
        public Vector2 anchoredPosition
        {
            get { Vector2 o = AnchorOffset(); return new Vector2(localPosition.x - o.x, localPosition.y - o.y); }
            set { Vector2 o = AnchorOffset(); localPosition = new Vector3(value.x + o.x, value.y + o.y, localPosition.z); }
        }

        Vector2 AnchorOffset()
        {
            Vector2 size = parent is RectTransform p ? p.sizeDelta : Vector2.zero;
            return new Vector2(size.x * anchorMax.x - size.x * 0.5f, size.y * anchorMax.y - size.y * 0.5f);
        }
    }

    /// <summary>
    /// The host's entry point: loads the scene (Awake), then runs frames in simulated time.
    /// Each frame advances Time.time by 1 / Application.targetFrameRate; nothing sleeps.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(double due, long seq, MonoBehaviour target, string method)> invokes =
            new List<(double, long, MonoBehaviour, string)>();
        static long invokeSeq;
        internal static bool loaded;
        internal static double now;

        /// <summary>Where the engine and the stand-ins print what they do (Debug.Log, sounds, ads,
        /// URLs, shares); every line is also kept in Lines.</summary>
        public static System.IO.TextWriter Output = Console.Out;
        public static readonly List<string> Lines = new List<string>();

        public static void Print(string line)
        {
            Lines.Add(line);
            Output?.WriteLine(line);
        }

        /// <summary>Forgets the scene, the clock and the queued calls, as a fresh launch.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray()) go.inScene = false;
            objects.Clear();
            invokes.Clear();
            Lines.Clear();
            Errors.Clear();
            loaded = false;
            now = 0;
            Application.ResetState();
            DialogManager.Instance.Clear();
            GUI.labels.Clear();
        }

        internal static void Register(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            go.inScene = false;
            objects.Remove(go);
        }

        /// <summary>Takes an object tree out of the scene, so it is kept as a prefab: it gets no
        /// lifecycle calls and Find does not see it; Instantiate puts copies into the scene.</summary>
        public static void KeepAsPrefab(GameObject root)
        {
            foreach (var go in root.Tree()) Unregister(go);
        }

        /// <summary>Loads the scene: Awake on every component of the active objects.</summary>
        public static void Load()
        {
            loaded = true;
            foreach (var go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray()) AwakeOne(c);
        }

        internal static void AwakeOne(Component c)
        {
            if (c.awoken || c.destroyed) return;
            c.awoken = true;
            // Only Awake, Start, Update and OnGUI are ever called here, whereas Unity also sends
            // OnEnable, OnDisable and OnDestroy.
            if (c is MonoBehaviour mb) CallByName(mb, "Awake", null, false);
        }

        internal static void OnActivated(GameObject root)
        {
            if (!loaded || !root.inScene) return;
            foreach (var go in root.Tree().ToList())
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray()) AwakeOne(c);
        }

        internal static void OnDeactivated(GameObject root)
        {
            foreach (var go in root.Tree())
                foreach (var c in go.components)
                    if (c is MonoBehaviour mb) mb.coroutines.Clear();
        }

        internal static float DeltaTime => Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30f;

        /// <summary>Runs one frame: Start for new scripts, Update, due Invokes, coroutine steps, OnGUI.</summary>
        public static void Step()
        {
            now += DeltaTime;
            var live = objects.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
            foreach (var mb in live)
            {
                if (mb.started || mb.destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
                mb.started = true;
                CallByName(mb, "Start", null, false);
            }
            foreach (var mb in live)
                if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                    CallByName(mb, "Update", null, false);
            RunInvokes();
            foreach (var mb in live)
            {
                if (mb.destroyed || !mb.gameObject.activeInHierarchy) continue;
                // The yielded value is ignored and every routine advances once a frame, whereas
                // Unity waits on what is yielded, such as WaitForSeconds.
                foreach (var routine in mb.coroutines.ToArray())
                {
                    bool more;
                    try { more = routine.MoveNext(); }
                    catch (Exception e) { ReportError(e); more = false; }
                    if (!more) mb.coroutines.Remove(routine);
                }
            }
            GUI.labels.Clear();
            // OnGUI runs once a frame here, whereas Unity may call it several times a frame, once
            // per GUI event.
            foreach (var mb in live)
                if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                    CallByName(mb, "OnGUI", null, false);
        }

        /// <summary>Runs frames until the given simulated time has passed.</summary>
        public static void Run(float seconds)
        {
            double end = now + seconds - 1e-9;
            while (now < end) Step();
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay) =>
            invokes.Add((now + Math.Max(0f, delay), invokeSeq++, target, method));

        static void RunInvokes()
        {
            while (true)
            {
                var due = invokes.Where(i => i.due <= now + 1e-9).OrderBy(i => i.due).ThenBy(i => i.seq).ToList();
                if (due.Count == 0) return;
                foreach (var i in due)
                {
                    invokes.Remove(i);
                    if (!i.target.destroyed) CallByName(i.target, i.method, null, false);
                }
            }
        }

        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        /// <summary>Script errors, printed and kept as Unity's console keeps them; the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static void ReportError(Exception e)
        {
            Errors.Add(e);
            Print($"Exception: {e.GetType().Name}: {e.Message}\n{e.StackTrace}");
        }

        /// <summary>Calls a method by name whatever its access; with an argument, a one-parameter
        /// method is preferred and a parameterless one is taken if none fits, as Unity does.</summary>
        internal static bool CallByName(MonoBehaviour target, string method, object arg, bool withArg)
        {
            var key = (target.GetType(), method, withArg);
            if (!methods.TryGetValue(key, out var found))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = target.GetType(); t != null && found == null; t = t.BaseType)
                {
                    var candidates = t.GetMethods(flags).Where(m => m.Name == method).ToList();
                    found = candidates.FirstOrDefault(m => withArg && m.GetParameters().Length == 1)
                            ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
                }
                methods[key] = found;
            }
            if (found == null) return false;
            var ps = found.GetParameters();
            if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
            {
                ReportError(new ArgumentException($"Failed to call function {method} of class {target.GetType().Name}: it takes {ps[0].ParameterType.Name}, not {arg.GetType().Name}"));
                return true;
            }
            try
            {
                found.Invoke(target, ps.Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                ReportError(e.InnerException);
            }
            return true;
        }
    }

    /// <summary>Instantiate's copy: the tree, its active flags and transforms, and every component
    /// with its field values; references into the copied tree point at the copies.</summary>
    static class Clone
    {
        public static Object Copy(Object original)
        {
            // Unity's Instantiate also accepts a component and copies its GameObject, whereas this
            // stub throws for anything but a GameObject.
            if (!(original is GameObject src)) throw new NotSupportedException("Instantiate takes a GameObject here");
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(src, null, map);
            root.name = src.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
            if (Engine.loaded) Engine.OnActivated(root);
            return root;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name);
            go.SetActive(src.activeSelf);
            if (parent != null) go.transform.SetParent(parent, false);
            var st = (RectTransform)src.transform;
            var dt = (RectTransform)go.transform;
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            dt.sizeDelta = st.sizeDelta;
            dt.anchorMax = st.anchorMax;
            map[src] = go;
            map[st] = dt;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var copy = c.ShallowCopy();
                copy.awoken = copy.started = copy.destroyed = false;
                if (copy is MonoBehaviour mb) mb.coroutines = new List<IEnumerator>();
                go.components.Add(copy);
                copy.gameObject = go;
                map[c] = copy;
            }
            foreach (var child in src.transform.children)
                CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out var copy))
                        f.SetValue(c, copy);
        }
    }
}
