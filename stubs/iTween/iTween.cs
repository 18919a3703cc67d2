// Stand-in for the iTween plug-in, written from the game's calls: each tween is a component on the
// tweened object that moves its Transform in Update and, when a tween without a loop ends, sends
// its oncomplete message.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeOutBounce, easeOutElastic }

    public enum LoopType { none, loop, pingPong }

    static readonly System.Random random = new System.Random();

    string kind;
    Vector3 from, to;
    float duration, elapsed;
    EaseType ease;
    LoopType loop;
    bool local, paused, stopped;
    string oncomplete;
    GameObject oncompleteTarget;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, "shake", args);

    public static void Pause(GameObject target) { foreach (var t in Tweens(target)) t.paused = true; }

    public static void Resume(GameObject target) { foreach (var t in Tweens(target)) t.paused = false; }

    public static void Stop(GameObject target) { foreach (var t in Tweens(target)) t.End(); }

    static IEnumerable<iTween> Tweens(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>())
            if (!tween.stopped) yield return tween;
    }

    static void Launch(GameObject target, string kind, Hashtable hash)
    {
        // Keys not read below, such as delay, are ignored here, while iTween honours them.
        var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (DictionaryEntry entry in hash) args[(string)entry.Key] = entry.Value;
        foreach (var running in Tweens(target))
            if (running.kind == kind) running.End();
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = args.TryGetValue("islocal", out var isLocal) && (bool)isLocal;
        tween.from = tween.Value();
        tween.to = kind == "shake" ? Vector3.zero : tween.from;
        // Only a Vector3 is taken here, while iTween's position also accepts a Transform.
        if (args.TryGetValue("position", out var position)) tween.to = (Vector3)position;
        if (args.TryGetValue("x", out var x)) tween.to.x = Convert.ToSingle(x);
        if (args.TryGetValue("y", out var y)) tween.to.y = Convert.ToSingle(y);
        if (args.TryGetValue("z", out var z)) tween.to.z = Convert.ToSingle(z);
        var distance = kind == "shake" ? tween.to : tween.to - tween.from;
        tween.duration = args.TryGetValue("time", out var time) ? Convert.ToSingle(time)
            : args.TryGetValue("speed", out var speed) ? (float)Math.Sqrt(distance.x * distance.x + distance.y * distance.y + distance.z * distance.z) / Convert.ToSingle(speed)
            : 1f;
        // Defaults to linear here, whereas iTween's default ease is easeOutExpo; easetype and
        // looptype must be enum values, while iTween also takes their names as strings.
        tween.ease = args.TryGetValue("easetype", out var ease) ? (EaseType)ease : EaseType.linear;
        tween.loop = args.TryGetValue("looptype", out var loop) ? (LoopType)loop : LoopType.none;
        tween.oncomplete = args.TryGetValue("oncomplete", out var message) ? (string)message : "";
        tween.oncompleteTarget = args.TryGetValue("oncompletetarget", out var receiver) ? (GameObject)receiver : target;
    }

    void End()
    {
        stopped = true;
        Destroy(this);
    }

    Vector3 Value() => kind == "move" ? (local ? transform.localPosition : transform.position)
        : kind == "scale" ? transform.localScale : transform.eulerAngles;

    void Apply(float t)
    {
        if (kind == "shake")
        {
            float amount = (1f - t) * (float)(random.NextDouble() * 2.0 - 1.0);
            transform.eulerAngles = t >= 1f ? from : from + to * amount;
            return;
        }
        var value = from + (to - from) * Ease(t);
        if (kind == "scale") transform.localScale = value;
        else if (kind == "rotate") transform.eulerAngles = value;
        else if (local) transform.localPosition = value;
        else transform.position = value;
    }

    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2.0);
            case EaseType.easeOutElastic:
                return t <= 0f || t >= 1f ? t : (float)(Math.Pow(2.0, -10.0 * t) * Math.Sin((t * 10.0 - 0.75) * 2.0 * Math.PI / 3.0) + 1.0);
            case EaseType.easeOutBounce:
                const float n = 7.5625f, d = 2.75f;
                if (t < 1f / d) return n * t * t;
                if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
                if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
                t -= 2.625f / d;
                return n * t * t + 0.984375f;
            default:
                return t;
        }
    }

    void Update()
    {
        if (paused || stopped) return;
        elapsed += Time.deltaTime;
        float phase = duration > 0f ? elapsed / duration : 1f;
        if (loop == LoopType.none && phase >= 1f)
        {
            Apply(1f);
            End();
            if (oncomplete != "" && oncompleteTarget != null) oncompleteTarget.SendMessage(oncomplete);
            return;
        }
        float cycle = (float)Math.Floor(phase), t = phase - cycle;
        Apply(loop == LoopType.pingPong && cycle % 2f == 1f ? 1f - t : t);
    }

    public override string ToString() => "iTween " + kind + " to " + to + (loop == LoopType.none ? "" : " " + loop) + (paused ? " (paused)" : "");
}
