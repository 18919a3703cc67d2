// Stand-in for the Unity engine's player loop: what the host example needs to run frames, move the
// pointer and load levels. Not a part of Unity's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Invocation { public MonoBehaviour owner; public string method; public float due; }

        internal sealed class Routine { public MonoBehaviour owner; public IEnumerator steps; public float resumeAt; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static int frameCount;
        internal static string levelToLoad;
        static GameObject pressed;
        static bool pressing, releasing;

        // Told the name of each level that replaces the scene.
        public static event Action<string> LevelLoaded;

        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0; frames--) Frame();
        }

        public static void Frame()
        {
            Time.time = ++frameCount * Time.deltaTime;
            var behaviours = objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var b in behaviours)
                if (!b.started && b.born < frameCount && b.enabled && !b.dead && !doomed.Contains(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            MovePointer();
            foreach (var b in behaviours)
                if (b.started && b.enabled && !b.dead) Call(b, "Update");
            foreach (var due in invokes.Where(i => i.due <= Time.time + 0.0001f).ToArray())
            {
                invokes.Remove(due);
                if (!due.owner.dead) Call(due.owner, due.method);
            }
            foreach (var routine in routines.ToArray())
                if (routine.resumeAt <= Time.time + 0.0001f)
                {
                    routines.Remove(routine);
                    Resume(routine);
                }
            while (doomed.Count > 0)
            {
                var obj = doomed[0];
                doomed.RemoveAt(0);
                if (!obj.dead) Remove(obj);
            }
            if (levelToLoad != null)
            {
                var name = levelToLoad;
                levelToLoad = null;
                LoadLevel(name);
            }
        }

        // Every object of the scene goes, and a new one, laid by the host, begins.
        public static void LoadLevel(string name)
        {
            foreach (var obj in objects.ToArray()) Remove(obj);
            invokes.Clear();
            routines.Clear();
            pressed = null;
            LevelLoaded?.Invoke(name);
        }

        // The pointer is pressed on the object (OnMouseDown on the next frame, then OnMouseDrag each frame).
        // It reaches only an object with a collider that is on the screen: else it says why not.
        public static string Press(GameObject target)
        {
            var point = Camera.main.WorldToScreenPoint(target.transform.position);
            if (!HasCollider(target)) return "it has no collider";
            if (point.x < 0f || point.x > Screen.width || point.y < 0f || point.y > Screen.height) return "it is off the screen";
            Input.mousePosition = point;
            pressed = target;
            pressing = true;
            releasing = false;
            return null;
        }

        // The pointer is released (OnMouseUp on the next frame, and OnMouseUpAsButton when it is still on the object).
        public static void Release() => releasing = true;

        static void MovePointer()
        {
            var target = pressed;
            if (target == null) return;
            if (pressing)
            {
                pressing = false;
                target.SendMessage("OnMouseDown");
            }
            else if (releasing)
            {
                pressed = null;
                releasing = false;
                target.SendMessage("OnMouseUp");
                if (IsUnderPointer(target)) target.SendMessage("OnMouseUpAsButton");
            }
            else target.SendMessage("OnMouseDrag");
        }

        static bool IsUnderPointer(GameObject target)
        {
            if (!HasCollider(target)) return false;
            var point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            var t = target.transform;
            return Math.Abs(point.x - t.position.x) <= 0.5f * Math.Abs(t.localScale.x)
                && Math.Abs(point.y - t.position.y) <= 0.5f * Math.Abs(t.localScale.y);
        }

        static bool HasCollider(GameObject target) => target.GetComponent<BoxCollider>() != null || target.GetComponent<Collider2D>() != null;

        static void Remove(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                objects.Remove(gameObject);
                foreach (var component in gameObject.components.ToArray()) Remove(component);
            }
            else if (obj is Component component)
            {
                if (component is Behaviour behaviour && behaviour.enabled) Call(behaviour, "OnDisable");
                component.gameObject.components.Remove(component);
            }
            obj.dead = true;
        }

        internal static void Resume(Routine routine)
        {
            if (routine.owner.dead) return;
            bool more;
            try { more = routine.steps.MoveNext(); }
            catch (Exception e) { Report(e); return; }
            if (!more) return;
            routine.resumeAt = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time + 0.001f;
            routines.Add(routine);
        }

        // Calls a method, public or not, with no argument or the one given; prints what it throws.
        internal static void Call(Component target, string methodName, object value = null)
        {
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1));
            if (method == null) return;
            try
            {
                var result = method.Invoke(method.IsStatic ? null : target, value == null ? null : new[] { value });
                if (result is IEnumerator routine && target is MonoBehaviour owner) owner.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        // As Unity's console shows an exception: its type and message, then where it was thrown.
        public static void Report(Exception e)
        {
            var at = e.TargetSite;
            Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + at?.DeclaringType + "." + at?.Name + " ()");
        }
    }
}
