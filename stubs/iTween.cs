// Stand-in for iTween, a Unity plug-in script that no registry serves: a small working tween
// component written from the scripts' calls. Each tween is a component on the tweened object, so it
// advances only while that object is active in the hierarchy. Callbacks (onstart, onupdate,
// oncomplete) go through SendMessage to their target, by default the tweened object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeOutBack, easeInOutSine }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Rotate, Scale, Value, Shake }

    Kind kind;
    Hashtable args;
    float time, delay, elapsed;
    bool begun, islocal, forward = true;
    EaseType ease;
    LoopType loop;
    Vector3 from, to, origin;
    bool hasX, hasY, hasZ;
    float fromValue, toValue;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.Rotate, args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, Kind.Value, args);
    public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, Kind.Shake, args);

    /// <summary>Stops every tween on the object where it stands; no callback is sent.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var t in target.GetComponents<iTween>()) Destroy(t);
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        // A new move, rotate, scale or shake replaces a running one of the same kind; values run
        // side by side.
        if (kind != Kind.Value)
            foreach (var old in target.GetComponents<iTween>())
                if (old.kind == kind) Destroy(old);
        var tw = target.AddComponent<iTween>();
        tw.kind = kind;
        tw.args = args;
        tw.time = args.ContainsKey("time") ? Num(args["time"]) : 1f;
        tw.delay = args.ContainsKey("delay") ? Num(args["delay"]) : 0f;
        // With no easetype this stub eases linearly, unlike iTween, whose default ease is
        // easeOutExpo.
        tw.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
        tw.loop = args["looptype"] is LoopType l ? l : LoopType.none;
        tw.islocal = args["islocal"] is bool b && b;
        tw.hasX = args.ContainsKey("x");
        tw.hasY = args.ContainsKey("y");
        tw.hasZ = args.ContainsKey("z");
    }

    static float Num(object o) => Convert.ToSingle(o);

    void Update()
    {
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            if (delay > 0) return;
        }
        if (!begun) Begin();
        elapsed += Time.deltaTime;
        float p = time > 0 ? Mathf.Clamp(elapsed / time, 0f, 1f) : 1f;
        Apply(forward ? p : 1 - p);
        if (p < 1) return;
        if (loop == LoopType.loop) { elapsed = 0; Apply(0); return; }
        if (loop == LoopType.pingPong) { elapsed = 0; forward = !forward; return; }
        if (kind == Kind.Shake) Current = origin;
        Destroy(this);
        Callback("oncomplete", null);
    }

    void Begin()
    {
        begun = true;
        switch (kind)
        {
            case Kind.Value:
                fromValue = Num(args["from"]);
                toValue = Num(args["to"]);
                break;
            case Kind.Shake:
                origin = Current;
                to = new Vector3(Get("x", 0), Get("y", 0), Get("z", 0));
                break;
            default:
                from = Current;
                to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
                break;
        }
        Callback("onstart", null);
    }

    float Get(string key, float fallback) => args.ContainsKey(key) ? Num(args[key]) : fallback;

    Vector3 Current
    {
        get
        {
            switch (kind)
            {
                case Kind.Rotate: return islocal ? transform.localEulerAngles : transform.eulerAngles;
                case Kind.Scale: return transform.localScale;
                default: return islocal ? transform.localPosition : transform.position;
            }
        }
        set
        {
            switch (kind)
            {
                case Kind.Rotate: if (islocal) transform.localEulerAngles = value; else transform.eulerAngles = value; break;
                case Kind.Scale: transform.localScale = value; break;
                default: if (islocal) transform.localPosition = value; else transform.position = value; break;
            }
        }
    }

    void Apply(float p)
    {
        float e = Ease(ease, p);
        switch (kind)
        {
            case Kind.Value:
                Callback("onupdate", fromValue + (toValue - fromValue) * e);
                break;
            case Kind.Shake:
                float left = 1 - p;
                Current = origin + new Vector3(Jitter(to.x * left), Jitter(to.y * left), Jitter(to.z * left));
                break;
            case Kind.Rotate:
                Current = new Vector3(Angle(from.x, to.x, e), Angle(from.y, to.y, e), Angle(from.z, to.z, e));
                break;
            default:
                Current = from + (to - from) * e;
                break;
        }
    }

    static float Jitter(float amount) => amount == 0 ? 0 : UnityEngine.Random.Range(-amount, amount);

    /// <summary>Turns the short way round, as iTween does.</summary>
    static float Angle(float start, float end, float e)
    {
        float delta = ((end - start) % 360f + 540f) % 360f - 180f;
        return start + delta * e;
    }

    static float Ease(EaseType type, float p)
    {
        switch (type)
        {
            case EaseType.easeOutBounce:
                if (p < 1 / 2.75f) return 7.5625f * p * p;
                if (p < 2 / 2.75f) { p -= 1.5f / 2.75f; return 7.5625f * p * p + 0.75f; }
                if (p < 2.5f / 2.75f) { p -= 2.25f / 2.75f; return 7.5625f * p * p + 0.9375f; }
                p -= 2.625f / 2.75f;
                return 7.5625f * p * p + 0.984375f;
            case EaseType.easeOutBack:
                const float s = 1.70158f;
                p -= 1;
                return p * p * ((s + 1) * p + s) + 1;
            case EaseType.easeInOutSine:
                return -0.5f * (Mathf.Cos(Mathf.PI * p) - 1);
            default:
                return p;
        }
    }

    void Callback(string key, object value)
    {
        if (!(args[key] is string method)) return;
        var target = args[key + "target"] as GameObject ?? gameObject;
        target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
    }
}
