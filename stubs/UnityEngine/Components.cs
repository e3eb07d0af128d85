// Stand-in for the Unity engine (UnityEngine): renderer, audio, physics, animation, particle and
// 3D text components. They keep the values the game sets and draw, play or simulate nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material mat;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unity's material getter copies the shared material for each renderer; here material and
        /// sharedMaterial give the same object.
        /// </summary>
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        /// <summary>
        /// Holds one material: the getter gives a one-element array and the setter keeps only the
        /// first entry, unlike Unity, which keeps them all.
        /// </summary>
        public Material[] materials { get { return new[] { material }; } set { if (value != null && value.Length > 0) mat = value[0]; } }
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
        /// <summary>
        /// Mirrors enabled, where Unity reports whether some camera sees the renderer.
        /// </summary>
        public bool isVisible { get { return enabled; } }
        public bool castShadows { get; set; }
        public bool receiveShadows { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = string.Empty;
        /// <summary>
        /// A unit box at the transform's position, not the mesh's world bounds as in Unity;
        /// Collider.bounds does the same.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
    }
    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; } = new Mesh();
        public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
    }
    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Bounds bounds { get; set; }
        /// <summary>
        /// Unlike Unity's, Clear leaves uv and colors as they are, and the two Recalculate calls do
        /// nothing, so bounds keeps whatever was set.
        /// </summary>
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; }
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
    public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; public Vector3 center { get; set; } }
    public class CapsuleCollider : Collider { public float radius { get; set; } = 0.5f; public float height { get; set; } = 2f; public Vector3 center { get; set; } }
    public class MeshCollider : Collider { }
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
        /// <summary>
        /// No physics runs, so gravity never applies; the force changes velocity at once by
        /// force/mass (10 on mass 2 adds 5), where Unity spreads it over a physics step.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force / mass; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public float time { get; set; }
        /// <summary>
        /// Stays true until Stop or Pause, since no clip ever ends here as it would in Unity; the
        /// delayed plays ignore their delay.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float frameRate { get; set; } = 30f;
    }

    public class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; set; }
        public bool enabled { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float normalizedSpeed { get; set; } = 1f;
        public float length { get { return clip == null ? 1f : clip.length; } }
        public float weight { get; set; } = 1f;
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public void AddMixingTransform(Transform mix) { }
        public void AddMixingTransform(Transform mix, bool recursive) { }
    }

    /// <summary>Keeps a state per clip name; plays nothing, so a played clip counts as playing until stopped.</summary>
    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string current;
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return current != null; } }
        public bool animatePhysics { get; set; }
        public AnimationState this[string name]
        {
            get
            {
                // An unknown name makes and keeps a new state, where Unity's indexer gives null.
                if (!states.TryGetValue(name, out AnimationState s))
                    states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
                return s;
            }
        }
        public int GetClipCount() { return states.Count; }
        public AnimationClip GetClip(string name) { return this[name].clip; }
        public void AddClip(AnimationClip c, string name) { this[name].clip = c; }
        public void RemoveClip(string name) { states.Remove(name); }
        /// <summary>
        /// Always returns true; CrossFade switches without fading, and only the last played name
        /// counts as playing, while Unity can run several states at once.
        /// </summary>
        public bool Play() { current = clip != null ? clip.name : "default"; return true; }
        public bool Play(string name) { this[name].enabled = true; current = name; return true; }
        public bool Play(string name, PlayMode mode) { return Play(name); }
        public bool Play(PlayMode mode) { return Play(); }
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }
        public AnimationState CrossFadeQueued(string name) { Play(name); return this[name]; }
        public AnimationState CrossFadeQueued(string name, float fadeLength, QueueMode queue) { Play(name); return this[name]; }
        public AnimationState PlayQueued(string name) { Play(name); return this[name]; }
        public AnimationState PlayQueued(string name, QueueMode queue) { Play(name); return this[name]; }
        public void Blend(string name) { }
        public void Blend(string name, float targetWeight, float fadeLength) { }
        public void Stop() { current = null; }
        public void Stop(string name) { if (current == name) current = null; }
        public void Sample() { }
        public bool IsPlaying(string name) { return current == name; }
        public IEnumerator GetEnumerator() { return new List<AnimationState>(states.Values).GetEnumerator(); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped { get { return !isPlaying; } }
        public bool loop { get; set; }
        public float duration { get; set; } = 1f;
        public float startDelay { get; set; }
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 1f;
        public float startLifetime { get; set; } = 1f;
        public float playbackSpeed { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public bool playOnAwake { get; set; }
        public bool enableEmission { get; set; } = true;
        public float emissionRate { get; set; }
        public int particleCount { get { return 0; } }
        public void Play() { isPlaying = true; }
        public void Play(bool withChildren) { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Stop(bool withChildren) { isPlaying = false; }
        /// <summary>
        /// After Pause isStopped is true here, while Unity counts a paused system as not stopped.
        /// </summary>
        public void Pause() { isPlaying = false; }
        public void Clear() { }
        public void Simulate(float t) { }
        public bool IsAlive() { return isPlaying; }
    }

    /// <summary>The old particle kit: the emitter keeps its settings and emits nothing.</summary>
    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public float minEmission { get; set; } = 50f;
        public float maxEmission { get; set; } = 50f;
        public float maxEnergy { get; set; } = 1f;
    }
    public class ParticleRenderer : Renderer { }

    /// <summary>3D text; the stand-in renderer prints its text.</summary>
    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
        public float characterSize { get; set; } = 1f;
        public int fontSize { get; set; }
        internal override string Shown() { return string.IsNullOrEmpty(text) ? null : text; }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    /// <summary>A camera that draws nothing; its screen is Screen.width by Screen.height.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras) if (c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }
        /// <summary>
        /// Unity gives the camera that is rendering right now, or null outside rendering; here it
        /// is always main.
        /// </summary>
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return Array.FindAll(FindObjectsOfType<Camera>(), c => c.enabled); } }

        public float fieldOfView { get; set; } = 60f;
        public float orthographicSize { get; set; } = 1f;
        public bool orthographic { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public float aspect { get { return (float)Screen.width / Screen.height; } set { } }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } set { } }
        public float pixelWidth { get { return Screen.width; } }
        public float pixelHeight { get { return Screen.height; } }
        public RenderTexture targetTexture { get; set; }
        public bool useOcclusionCulling { get; set; }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = transform.InverseTransformPoint(p);
            if (orthographic)
                return new Vector3(0.5f + local.x / (2f * orthographicSize * aspect), 0.5f + local.y / (2f * orthographicSize), local.z);
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Math.Max(local.z, 1e-4f);
            return new Vector3(0.5f + local.x / (2f * h * aspect), 0.5f + local.y / (2f * h), local.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(ScreenToViewportPoint(p)); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
        public Vector3 ViewportToScreenPoint(Vector3 p) { return new Vector3(p.x * Screen.width, p.y * Screen.height, p.z); }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            float hy = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * p.z;
            return transform.TransformPoint(new Vector3((p.x - 0.5f) * 2f * hy * aspect, (p.y - 0.5f) * 2f * hy, p.z));
        }
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 far = ScreenToWorldPoint(new Vector3(p.x, p.y, 1f));
            // The ray starts at the camera's position even when orthographic, where Unity starts
            // it on the near plane.
            return new Ray(transform.position, far - transform.position);
        }
        public Ray ViewportPointToRay(Vector3 p) { return ScreenPointToRay(ViewportToScreenPoint(p)); }
        public void Render() { }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1136;
        public static int height { get; set; } = 640;
        public static float dpi { get { return 160f; } }
        public static int sleepTimeout { get; set; }
        public static bool fullScreen { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public struct Ray
    {
        Vector3 o, d;
        public Ray(Vector3 origin, Vector3 direction) { o = origin; d = direction.normalized; }
        public Vector3 origin { get { return o; } set { o = value; } }
        public Vector3 direction { get { return d; } set { d = value.normalized; } }
        public Vector3 GetPoint(float distance) { return o + d * distance; }
    }
}
