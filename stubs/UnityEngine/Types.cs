// Stand-in for the Unity engine (UnityEngine): values, engine services and built-in components,
// only what the game's scripts call, plus what the host example needs to place and watch them.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero => new Vector3(0f, 0f, 0f);

        public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        /// <summary>
        /// Fixed at 1/30 s here; Unity's varies with the real frame time.
        /// </summary>
        public static float deltaTime => 1f / 30f;
    }

    public static class Mathf
    {
        /// <summary>
        /// No clamp to [0, length] here, unlike Unity's Repeat.
        /// </summary>
        public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.levelToLoad = name;

        /// <summary>
        /// Only logs here; Unity opens the URL.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class Input
    {
        // Set by the host as it moves the pointer, in screen pixels.
        public static Vector3 mousePosition { get; set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public enum ScreenOrientation { LandscapeLeft, Landscape = LandscapeLeft }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 here, unlike Unity, which gives the real screen size.
        /// </summary>
        public static int width => 1280;

        public static int height => 720;

        public static ScreenOrientation orientation { get; set; }
    }

    // Orthographic, 100 pixels a world unit, centred on the camera's position.
    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            // The first camera in the scene here, unlike Unity, which takes an enabled camera
            // tagged MainCamera.
            get
            {
                foreach (var obj in Engine.objects)
                    if (obj.GetComponent<Camera>() is Camera camera) return camera;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            transform.position.x + (p.x - Screen.width / 2f) / 100f,
            transform.position.y + (p.y - Screen.height / 2f) / 100f,
            transform.position.z + p.z);

        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            (p.x - transform.position.x) * 100f + Screen.width / 2f,
            (p.y - transform.position.y) * 100f + Screen.height / 2f,
            p.z - transform.position.z);
    }

    [RequireComponent(typeof(Renderer))]
    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public override string ToString() => "ParticleSystem " + (isPlaying ? "playing" : "stopped");
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true here, unlike Unity, where it turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;

        public override string ToString() => "AudioSource " + (isPlaying ? "played" : "silent");
    }

    public sealed class Renderer : Component
    {
        public int sortingOrder { get; set; }

        public Material sharedMaterial { get; set; } = new Material();

        public override string ToString() => "Renderer order " + sortingOrder + " offset " + sharedMaterial.GetTextureOffset("_MainTex");
    }

    public sealed class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var offset) ? offset : new Vector2(0f, 0f);

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    }

    public sealed class BoxCollider : Component
    {
    }

    public sealed class Collider2D : Behaviour
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
