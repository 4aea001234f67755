// Stand-in for the rest of the Unity engine the scripts touch: Time, Application, Screen,
// PlayerPrefs (kept in a file), Debug, AudioSource (no sound device: it prints what starts),
// renderer-side types that keep their state and draw nothing, GUI, attributes and enums.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Engine.now;
        public static float deltaTime => Engine.DeltaTime;
    }

    public enum RuntimePlatform { WindowsEditor, IPhonePlayer, Android }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>Set by the host (Android, IPhonePlayer or WindowsEditor).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static void OpenURL(string url) => Engine.Print("OpenURL: " + url);
        public static void Quit() => Engine.Print("Application.Quit");
        internal static void ResetState() => targetFrameRate = -1;
    }

    public enum ScreenOrientation { Portrait }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>Set by the host.</summary>
        public static int width { get; set; } = 750;
        public static int height { get; set; } = 1334;
        public static ScreenOrientation orientation { get; set; }
        public static int sleepTimeout { get; set; }
    }

    /// <summary>Integer settings kept in a text file (one "key=value" a line), so they survive a
    /// restart; the host and the tests choose the file.</summary>
    public static class PlayerPrefs
    {
        public static string FilePath = "playerprefs.txt";

        static Dictionary<string, int> Load()
        {
            var d = new Dictionary<string, int>();
            if (!File.Exists(FilePath)) return d;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                int eq = line.LastIndexOf('=');
                if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) d[line.Substring(0, eq)] = v;
            }
            return d;
        }

        public static int GetInt(string key) => Load().TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            var d = Load();
            d[key] = value;
            File.WriteAllLines(FilePath, d.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(message?.ToString() ?? "Null");
    }

    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }

    /// <summary>No sound device: keeps isPlaying and volume and prints the object whose sound starts.</summary>
    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print("sound: " + gameObject.name);
        }

        public void Stop() => isPlaying = false;
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var o) ? o : Vector2.zero;
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
        public void Clear() { }
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
    }

    public enum FontStyle { Normal }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public FontStyle fontStyle;
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>Keeps the labels drawn in the last OnGUI pass; draws nothing.</summary>
    public static class GUI
    {
        public static readonly List<string> labels = new List<string>();
        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
    }

    /// <summary>Set by the host while the player types.</summary>
    public static class TouchScreenKeyboard
    {
        public static bool visible { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Only the namespace is used (a using line); this type makes it exist.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.Events
{
    /// <summary>A scene event with listeners, as the InputField's value-changed and end-edit.</summary>
    public class UnityEvent<T>
    {
        readonly List<Action<T>> listeners = new List<Action<T>>();
        public void AddListener(Action<T> call) => listeners.Add(call);
        public void Invoke(T arg) { foreach (var l in listeners.ToArray()) l(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Holds the selected object; the host sets it while the player types.</summary>
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
        void Awake() => current = this;
    }
}
