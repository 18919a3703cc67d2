// The host example: does the engine's part for the game's scripts. It reads commands, one a line,
// from the file named on its command line (standard input when none): load, put, wait, tap, drag,
// hit, call and show (see the README), and writes what the game and the stand-ins write.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Searched in this order, so the game's types are found before the engine's.
    /// </summary>
    static readonly Assembly[] assemblies = { typeof(scene2).Assembly, typeof(GameObject).Assembly };

    /// <summary>
    /// Runs once before Main, so every level load, from a load command or from
    /// Application.LoadLevel at the end of a frame, prints a line.
    /// </summary>
    static Host() => Engine.LevelLoaded += name => Debug.Log("level " + name + " loaded");

    public static void Main(string[] args)
    {
        Run(args.Length > 0 ? File.ReadLines(args[0]) : ReadLines(Console.In));
    }

    static IEnumerable<string> ReadLines(TextReader reader)
    {
        for (string line; (line = reader.ReadLine()) != null;) yield return line;
    }

    public static void Run(IEnumerable<string> lines)
    {
        foreach (var line in lines)
        {
            // A null separator splits on any whitespace and empties are dropped: "  tap   ball "
            // gives [tap, ball], a blank line no words.
            var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            // Every command but put and load is echoed before its output.
            if (words[0] != "put" && words[0] != "load") Debug.Log("> " + line.Trim());
            // A failing command, such as one missing an argument, prints "command: message" and
            // the run goes on with the next line.
            try { Execute(words); }
            catch (Exception e) { Debug.Log(words[0] + ": " + e.Message); }
        }
    }

    static void Execute(string[] words)
    {
        switch (words[0])
        {
            case "load":
                Engine.LoadLevel(words[1]);
                break;
            case "put":
                Put(words);
                break;
            case "wait":
                // Seconds become whole 1/30 s frames, rounded: wait 1 runs 30 frames, wait 0.01
                // none.
                Engine.Run(Number(words[1]));
                break;
            case "tap":
                // An unreachable object runs no frame; otherwise the first frame brings
                // OnMouseDown, the one after the release OnMouseUp and, when the pointer is still
                // over it, OnMouseUpAsButton.
                if (!Press(words[1])) break;
                Engine.Frame();
                Engine.Release();
                Engine.Frame();
                break;
            case "drag":
                if (!Press(words[1])) break;
                Engine.Frame();
                var start = Input.mousePosition;
                var end = new Vector3(Number(words[2]), Number(words[3]));
                for (int step = 1; step <= 10; step++)
                {
                    // Recomputed each step, since the camera may move between frames.
                    var goal = Camera.main.WorldToScreenPoint(end);
                    // Ten even steps in screen pixels ending on the goal: from x 640 to 740, step
                    // 1 puts the pointer at 650.
                    Input.mousePosition = start + (goal - start) * (step / 10f);
                    Engine.Frame();
                }
                Engine.Release();
                Engine.Frame();
                break;
            case "hit":
                var collider = Named(words[2]).GetComponent<Collider2D>();
                if (collider == null) throw new ArgumentException(words[2] + " has no Collider2D");
                Named(words[1]).SendMessage("OnTriggerEnter2D", collider);
                Engine.Frame();
                break;
            case "call":
                int dot = words[1].LastIndexOf('.');
                // Splits at the last dot, so "Ns.Game.Reset" names type Ns.Game and method Reset;
                // only a public parameterless method is found, and it is called with no instance.
                var method = TypeNamed(words[1].Substring(0, dot)).GetMethod(words[1].Substring(dot + 1), Type.EmptyTypes);
                try { method.Invoke(null, null); }
                catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
                break;
            case "show":
                foreach (var name in words.Skip(1)) Show(name);
                break;
            default:
                throw new ArgumentException("unknown command");
        }
    }

    // put NAME X Y Type... member=value...: each member=value sets a public field or property of
    // the component named last before it (the Transform when none is).
    static void Put(string[] words)
    {
        // The object joins the scene at once; its behaviours start on the next frame.
        var obj = new GameObject(words[1]);
        obj.transform.position = new Vector3(Number(words[2]), Number(words[3]));
        // Members before any type set the Transform's, as in localScale=2,2.
        Component component = obj.transform;
        foreach (var word in words.Skip(4))
        {
            int eq = word.IndexOf('=');
            if (eq < 0)
            {
                var type = TypeNamed(word);
                // Reusing an existing component keeps a type added earlier or through
                // RequireComponent from being doubled.
                component = obj.GetComponent(type) ?? obj.AddComponent(type);
                continue;
            }
            var member = component.GetType().GetMember(word.Substring(0, eq)).FirstOrDefault()
                ?? throw new ArgumentException(component.GetType().Name + " has no " + word.Substring(0, eq));
            var text = word.Substring(eq + 1);
            if (member is FieldInfo field) field.SetValue(component, Value(field.FieldType, text));
            else ((PropertyInfo)member).SetValue(component, Value(((PropertyInfo)member).PropertyType, text));
        }
    }

    static object Value(Type type, string text)
    {
        if (type == typeof(string)) return text;
        if (type.IsEnum) return Enum.Parse(type, text);
        if (type == typeof(GameObject)) return Named(text);
        if (type == typeof(Transform)) return Named(text).transform;
        if (type != typeof(Vector2) && type != typeof(Vector3) && type != typeof(Color))
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        // "1,2" gives Vector3 (1, 2, 0); a Color needs four numbers.
        var n = text.Split(',').Select(Number).ToArray();
        if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
        if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0f);
        return new Color(n[0], n[1], n[2], n[3]);
    }

    static bool Press(string name)
    {
        // Engine.Press projects through Camera.main, so a scene with no camera is a command error.
        if (Camera.main == null) throw new ArgumentException("the scene has no camera");
        var why = Engine.Press(Named(name));
        if (why != null) Debug.Log(name + " cannot be reached: " + why);
        return why == null;
    }

    static void Show(string name)
    {
        var obj = GameObject.Find(name);
        if (obj == null)
        {
            Debug.Log(name + " is not there");
            return;
        }
        var t = obj.transform;
        Debug.Log(name + " at " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale
            + (t.parent == null ? "" : " in " + t.parent.name));
        // Skip(1) leaves out the Transform, always first, shown on the line above.
        foreach (var component in obj.GetComponents<Component>().Skip(1)) Debug.Log("  " + component);
    }

    static GameObject Named(string name) => GameObject.Find(name) ?? throw new ArgumentException("there is no " + name);

    /// <summary>
    /// Assembly.GetType needs the namespace, so each name is tried as given and then after
    /// UnityEngine.: "Camera" finds UnityEngine.Camera.
    /// </summary>
    static Type TypeNamed(string name) =>
        assemblies.Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(t => t != null)
        ?? throw new ArgumentException("there is no type " + name);

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
