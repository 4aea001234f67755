// The example host: does the engine's part that a Unity scene plays. It launches the game on the
// engine stand-in (fresh static state, the scene built, Awake, frames), delivers the player's taps
// and typing, and reports what is on screen. The tests drive this same class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class GameHost
{
    enum Kind { Click, Down, Up }

    /// <summary>The scene's click entries: button object, component, method and argument.</summary>
    readonly List<(GameObject button, Component target, string method, object arg, Kind kind)> table =
        new List<(GameObject, Component, string, object, Kind)>();

    GameObject[] titleButtons;
    InputField inputField;
    GameObject mainCamera;

    /// <summary>Simulated time that passes after each tap, press, typing or drag.</summary>
    public const float InputDelay = 0.1f;

    // Static fields start over on every launch, as they do when the app starts.
    static readonly List<(FieldInfo field, object value)> initialStatics = Snapshot(typeof(Stc).Assembly);

    public GameHost(RuntimePlatform platform = RuntimePlatform.Android, string prefsPath = "playerprefs.txt",
                    int seed = 1, TextWriter output = null)
    {
        Engine.Output = output ?? Console.Out;
        Engine.Reset();
        foreach (var (field, value) in initialStatics) field.SetValue(null, Copy(value));
        Application.platform = platform;
        Screen.width = 1080;
        Screen.height = 1920;
        PlayerPrefs.FilePath = prefsPath;
        UnityEngine.Random.InitState(seed);
        TouchScreenKeyboard.visible = false;

        BuildScene();
        Engine.Load();
        // The scene's own start-up: the first track plays on awake, and the five title buttons,
        // hidden by ButtonManager.Start, are shown once the title is up.
        Sound(200).GetComponent<AudioSource>().Play();
        Engine.Run(1f);
        foreach (var b in titleButtons) b.SetActive(true);
    }

    static List<(FieldInfo, object)> Snapshot(Assembly asm)
    {
        var list = new List<(FieldInfo, object)>();
        foreach (var t in asm.GetTypes())
        {
            if (t.IsDefined(typeof(CompilerGeneratedAttribute)) || t.ContainsGenericParameters) continue;
            foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) list.Add((f, Copy(f.GetValue(null))));
        }
        return list;
    }

    static object Copy(object v) =>
        v is Array a ? a.Clone() : v is System.Collections.IList list ? Activator.CreateInstance(v.GetType(), list) : v;

    void Click(GameObject go, Component target, string method, object arg = null) =>
        table.Add((go, target, method, arg, Kind.Click));

    void Press(GameObject go, Component target, string down, string up)
    {
        table.Add((go, target, down, null, Kind.Down));
        table.Add((go, target, up, null, Kind.Up));
    }

    // ---- what tests and the player read ----

    /// <summary>A scene object by name (the first one so named), active or not.</summary>
    public GameObject Find(string name) => named.TryGetValue(name, out var go) ? go : null;
    public T Get<T>(string name) where T : class => Find(name)?.GetComponent<T>();
    public MyAudio Sound(int id) => sounds[id];
    public GameObject MainCamera => mainCamera;
    public IEnumerable<string> Buttons => table.Select(e => e.button.name).Distinct();

    /// <summary>On screen: active in the hierarchy, its image (if any) enabled, and for UI its
    /// centre inside the canvas at a non-zero scale.</summary>
    public bool OnScreen(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        var img = go.GetComponent<Image>();
        if (img != null && !img.enabled) return false;
        var canvas = RootOf(go);
        if (!canvases.Contains(canvas)) return true;
        var s = go.transform.lossyScale;
        if (Math.Abs(s.x) < 1e-3f || Math.Abs(s.y) < 1e-3f) return false;
        var p = canvas.transform.InverseTransformPoint(go.transform.position);
        return Math.Abs(p.x) <= CanvasSize.x / 2 && Math.Abs(p.y) <= CanvasSize.y / 2;
    }

    static GameObject RootOf(GameObject go)
    {
        var t = go.transform;
        while (t.parent != null) t = t.parent;
        return t.gameObject;
    }

    /// <summary>A touch-blocking panel drawn over the button (later in the hierarchy) is up.</summary>
    bool Blocked(GameObject button) =>
        blockers.Any(b => b.activeInHierarchy && b != button && DrawOrder(b, button) > 0);

    /// <summary>Compares hierarchy order: positive when a is drawn over b.</summary>
    int DrawOrder(GameObject a, GameObject b)
    {
        var pa = Path(a);
        var pb = Path(b);
        if (pa[0] != pb[0]) return canvases.IndexOf(pa[0].gameObject).CompareTo(canvases.IndexOf(pb[0].gameObject));
        int i = 0;
        while (i < pa.Count && i < pb.Count && pa[i] == pb[i]) i++;
        if (i == pa.Count) return -1;
        if (i == pb.Count) return 1;
        return SiblingIndex(pa[i]).CompareTo(SiblingIndex(pb[i]));
    }

    static List<Transform> Path(GameObject go)
    {
        var list = new List<Transform>();
        for (var t = go.transform; t != null; t = t.parent) list.Insert(0, t);
        return list;
    }

    static int SiblingIndex(Transform t)
    {
        for (int i = 0; i < t.parent.childCount; i++) if (t.parent.GetChild(i) == t) return i;
        return -1;
    }

    bool Usable(GameObject go, string what)
    {
        if (go == null) { Engine.Print($"{what}: no such object"); return false; }
        if (!OnScreen(go)) { Engine.Print($"{what}: not on screen"); return false; }
        if (Blocked(go)) { Engine.Print($"{what}: blocked"); return false; }
        return true;
    }

    // ---- the player's input ----

    public bool Tap(string name) => Fire(name, Kind.Click, "tap");
    public bool Hold(string name) => Fire(name, Kind.Down, "hold");
    public bool Release(string name) => Fire(name, Kind.Up, "release");

    bool Fire(string name, Kind kind, string what)
    {
        var entry = table.FirstOrDefault(e => e.button.name == name && e.kind == kind);
        if (entry.button == null) { Engine.Print($"{what} {name}: no such button"); return false; }
        if (!Usable(entry.button, $"{what} {name}")) return false;
        var method = entry.target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .First(m => m.Name == entry.method && m.GetParameters().Length == (entry.arg == null ? 0 : 1));
        try
        {
            method.Invoke(entry.target, entry.arg == null ? null : new[] { entry.arg });
        }
        catch (TargetInvocationException e)
        {
            Engine.ReportError(e.InnerException);
        }
        Engine.Run(InputDelay);
        return true;
    }

    /// <summary>Types into the menu's field: select, keyboard up, text, deselect, end-edit.</summary>
    public bool Type(string text)
    {
        if (!Usable(inputField.gameObject, "type")) return false;
        EventSystem.current.SetSelectedGameObject(inputField.gameObject);
        TouchScreenKeyboard.visible = true;
        Engine.Step();
        inputField.text = text;
        EventSystem.current.SetSelectedGameObject(null);
        TouchScreenKeyboard.visible = false;
        inputField.onEndEdit.Invoke(inputField.text);
        Engine.Run(InputDelay);
        return true;
    }

    /// <summary>Moves a scroll view's content by dx, as a drag does.</summary>
    public bool Drag(string name, float dx)
    {
        var go = Find(name);
        if (go == null || !go.activeInHierarchy) { Engine.Print($"drag {name}: not on screen"); return false; }
        var p = go.transform.localPosition;
        go.transform.localPosition = new Vector3(p.x + dx, p.y, p.z);
        Engine.Run(InputDelay);
        return true;
    }

    public void Wait(float seconds) => Engine.Run(seconds);

    public bool Answer(bool yes)
    {
        if (DialogManager.Instance.Answer(yes)) { Engine.Run(InputDelay); return true; }
        Engine.Print("answer: no dialog is open");
        return false;
    }

    /// <summary>Every visible text with its object's name, the field, the overlay and every
    /// button on screen.</summary>
    public List<string> Show()
    {
        var lines = new List<string>();
        foreach (var canvas in canvases)
            foreach (var t in Walk(canvas.transform))
            {
                var text = t.GetComponent<Text>();
                if (text != null && text.enabled && text.color.a > 0.01f && text.text.Length > 0 && OnScreen(t.gameObject))
                    lines.Add($"text {t.gameObject.name}: {text.text.Replace("\n", " / ")}");
            }
        if (OnScreen(inputField.gameObject)) lines.Add($"field InputField: {inputField.text.Replace("\n", " / ")}");
        foreach (var label in GUI.labels)
            if (label.Trim().Length > 0) lines.Add("overlay: " + label.TrimEnd().Replace(Environment.NewLine, " | "));
        foreach (var name in Buttons)
        {
            var go = table.First(e => e.button.name == name).button;
            if (OnScreen(go)) lines.Add("button " + name + (Blocked(go) ? " (blocked)" : ""));
        }
        return lines;
    }

    static IEnumerable<Transform> Walk(Transform t)
    {
        yield return t;
        for (int i = 0; i < t.childCount; i++)
            foreach (var c in Walk(t.GetChild(i))) yield return c;
    }

    /// <summary>Runs one command line; false on quit. The text of "type" is taken as written,
    /// spaces included, with \n standing for a line feed.</summary>
    public bool Execute(string line)
    {
        line = line.TrimStart().TrimEnd('\r');
        if (line.Length == 0) return true;
        int sp = line.IndexOf(' ');
        string command = sp < 0 ? line : line.Substring(0, sp);
        string rest = sp < 0 ? string.Empty : line.Substring(sp + 1);
        if (command == "type") { Type(rest.Replace("\\n", "\n")); return true; }
        rest = rest.Trim();
        switch (command)
        {
            case "tap": Tap(rest); break;
            case "hold": Hold(rest); break;
            case "release": Release(rest); break;
            case "drag":
                var d = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (d.Length == 2 && float.TryParse(d[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float dx)) Drag(d[0], dx);
                else Engine.Print("usage: drag <object> <dx>");
                break;
            case "wait":
                if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float s)) Wait(s);
                else Engine.Print("usage: wait <seconds>");
                break;
            case "answer": Answer(rest == "yes"); break;
            case "show": foreach (var l in Show()) Engine.Print(l); break;
            case "quit": return false;
            default: Engine.Print("commands: tap, hold, release, type, drag, wait, answer, show, quit"); break;
        }
        return true;
    }
}
