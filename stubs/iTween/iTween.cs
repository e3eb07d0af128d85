// Stand-in for the iTween animation library: each call adds an iTween component to the target that
// waits "delay", then moves, scales, rotates or shakes it over "time" (linear for every ease type),
// sets the end value exactly, sends "oncomplete" to "oncompletetarget" and removes itself; a
// loop or pingPong tween runs until Stop. Argument keys are read without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Lists only part of the ease types the real iTween library offers.
    /// </summary>
    public enum EaseType { linear, spring, easeInQuad, easeInCubic, easeOutCubic, easeInQuint, easeOutQuint, easeInCirc, easeOutCirc, easeInOutCirc, easeInOutExpo, easeOutBack, easeInOutElastic }
    public enum LoopType { none, loop, pingPong }

    /// <summary>
    /// Seeded with a fixed value, so every run produces the same shake offsets; iTween itself draws
    /// them from Unity's random generator.
    /// </summary>
    static readonly System.Random shakeRandom = new System.Random(1);

    string kind;
    Hashtable args;
    bool isLocal, begun, stopped;
    float time, delay, elapsed;
    Vector3 from, to;
    LoopType loop;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shakeposition", args); }
    public static void ShakePosition(GameObject target, Vector3 amount, float time) { ShakePosition(target, Hash("amount", amount, "time", time)); }
    public static void ShakeScale(GameObject target, Vector3 amount, float time) { Launch(target, "shakescale", Hash("amount", amount, "time", time)); }

    /// <summary>Sets the scale at once to "scale" (or x/y/z) and tweens back to the current one.</summary>
    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, "scale", args);
        Vector3 now = target.transform.localScale;
        target.transform.localScale = t.Target(now);
        t.to = now;
        t.begun = true;
        t.from = target.transform.localScale;
    }

    /// <summary>Stops every tween in the scene.</summary>
    public static void Stop()
    {
        foreach (iTween t in FindObjectsOfType<iTween>()) { t.stopped = true; Destroy(t); }
    }

    /// <summary>Stops every tween on target.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>()) { t.stopped = true; Destroy(t); }
    }

    static iTween Launch(GameObject target, string kind, Hashtable given)
    {
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = new Hashtable();
        foreach (DictionaryEntry e in given) t.args[e.Key.ToString().ToLowerInvariant()] = e.Value;
        t.isLocal = t.args["islocal"] is bool b && b;
        t.time = t.Float("time", 1f);
        t.delay = t.Float("delay", 0f);
        t.loop = t.args["looptype"] is LoopType l ? l : LoopType.none;
        return t;
    }

    float Float(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

    Vector3 Current
    {
        get
        {
            Transform tr = transform;
            switch (kind)
            {
                case "move": return isLocal ? tr.localPosition : tr.position;
                case "rotate": return isLocal ? tr.localEulerAngles : tr.eulerAngles;
                case "shakeposition": return isLocal ? tr.localPosition : tr.position;
                default: return tr.localScale;
            }
        }
        set
        {
            Transform tr = transform;
            switch (kind)
            {
                case "move": case "shakeposition": if (isLocal) tr.localPosition = value; else tr.position = value; break;
                case "rotate": if (isLocal) tr.localEulerAngles = value; else tr.eulerAngles = value; break;
                default: tr.localScale = value; break;
            }
        }
    }

    /// <summary>The end value: "position", "scale" or "rotation", with "x", "y", "z" replacing single axes.</summary>
    Vector3 Target(Vector3 start)
    {
        object whole = args[kind == "move" ? "position" : kind == "rotate" ? "rotation" : "scale"];
        Vector3 v = whole is Vector3 w ? w : start;
        v.x = Float("x", v.x); v.y = Float("y", v.y); v.z = Float("z", v.z);
        return v;
    }

    void Begin()
    {
        begun = true;
        foreach (iTween other in GetComponents<iTween>())
            if (other != this && other.begun && other.kind == kind && !other.stopped) { other.stopped = true; Destroy(other); }
        from = Current;
        if (kind.StartsWith("shake")) { to = from; return; }
        to = Target(from);
        if (kind == "rotate")
            to = from + new Vector3(Mathf.DeltaAngle(from.x, to.x), Mathf.DeltaAngle(from.y, to.y), Mathf.DeltaAngle(from.z, to.z));
        if (args.ContainsKey("speed")) time = Vector3.Distance(from, to) / Float("speed", 1f);
    }

    void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!begun) Begin();
        float p = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
        if (kind.StartsWith("shake") && p < 1f)
        {
            Vector3 a = args["amount"] is Vector3 amount ? amount * (1f - p) : Vector3.zero;
            Current = from + new Vector3(Shake(a.x), Shake(a.y), Shake(a.z));
        }
        else Current = Vector3.Lerp(from, to, p);
        if (kind == "move" && args["looktarget"] is Vector3 look) transform.LookAt(look);
        if (p < 1f) return;
        if (loop == LoopType.none) { stopped = true; Destroy(this); }
        else
        {
            elapsed = delay;
            if (loop == LoopType.pingPong) { Vector3 s = from; from = to; to = s; }
        }
        string message = args["oncomplete"] as string;
        if (string.IsNullOrEmpty(message)) return;
        GameObject receiver = args["oncompletetarget"] as GameObject ?? gameObject;
        receiver.SendMessage(message, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
    }

    static float Shake(float amount) { return (float)(shakeRandom.NextDouble() * 2 - 1) * amount; }
}
