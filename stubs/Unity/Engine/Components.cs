// Stand-in for the Unity engine (UnityEngine): the engine components the game asks for. They hold
// their values and state; nothing is drawn or heard (no renderer or audio device is rebuilt).
// Colliders give the rectangles that the player loop turns into trigger messages.
using System.Collections.Generic;
using UnityHost;

namespace UnityEngine
{
    /// <summary>A picture asset; the stand-in's are blank placeholders of one unit square.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }

        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(1f, 1f, 0f)); } }
    }

    public class Texture2D : Object
    {
        public Texture2D(string name) { this.name = name; }
    }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set { enabledValue = value; }
        }

        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = Color.white;
    }

    public class Collider2D : Behaviour
    {
        static int nextId;
        internal readonly int id = ++nextId;

        public Vector2 offset { get; set; }

        internal virtual Vector2 Extents { get { return new Vector2(0.5f, 0.5f); } }

        /// <summary>The collider's world rectangle: position plus offset, scaled by the transform.</summary>
        internal Rect WorldRect()
        {
            Vector3 p = transform.position;
            Vector3 s = transform.lossyScale;
            float sx = System.Math.Abs(s.x), sy = System.Math.Abs(s.y);
            Vector2 e = Extents;
            float cx = p.x + offset.x * s.x, cy = p.y + offset.y * s.y;
            return new Rect(cx - e.x * sx, cy - e.y * sy, 2f * e.x * sx, 2f * e.y * sy);
        }

        public Bounds bounds
        {
            get
            {
                Rect r = WorldRect();
                return new Bounds(new Vector3(r.x + r.width / 2f, r.y + r.height / 2f, 0f), new Vector3(r.width, r.height, 0f));
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        internal override Vector2 Extents { get { return size / 2f; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override Vector2 Extents { get { return new Vector2(radius, radius); } }
    }

    /// <summary>
    /// No points are kept: a polygon collider takes the base 1×1 square, whatever shape Unity would
    /// give it from its points.
    /// </summary>
    public class PolygonCollider2D : Collider2D { }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        public static Camera main
        {
            get
            {
                // Unlike Unity, the Camera component's own enabled flag is not checked here; only
                // the tag and the game object's activity count.
                foreach (GameObject go in Runtime.AllObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
                        return go.GetComponent<Camera>();
                return null;
            }
        }

        // Screen and world are the same space here: the start points at world positions.
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }

        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Parameters are only stored; no state machine runs, so unlike Unity a change starts no
        /// transition or animation.
        /// </summary>
        public void SetInteger(string name, int value) { integers[name] = value; }

        public int GetInteger(string name) { return integers.TryGetValue(name, out int v) ? v : 0; }

        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool isPlaying { get; private set; }

        /// <summary>The one-shot effects played, newest last (nothing is heard).</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play()
        {
            // isPlaying stays true until Stop is called; in Unity it turns false once a
            // non-looping clip has finished.
            isPlaying = true;
            if (clip != null) played.Add(clip);
        }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip clip) { played.Add(clip); }

        public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public bool isStopped { get { return !isPlaying; } }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }
}
