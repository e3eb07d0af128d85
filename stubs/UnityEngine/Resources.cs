// Stand-in for the Unity engine (UnityEngine): Resources, asset bundles and the asset types. The
// prefabs, textures, sounds and files are missing art: every load gives a blank placeholder named
// after the asset (see Engine.LoadPlaceholder).
using System;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path) { return Engine.LoadPlaceholder(path, typeof(GameObject)); }
        public static Object Load(string path, Type systemTypeInstance) { return Engine.LoadPlaceholder(path, systemTypeInstance); }
        public static T Load<T>(string path) where T : Object { return Loaded<T>(path); }
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest(Load(path)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }
        /// <summary>
        /// Empty in this stub, so nothing is freed, unlike Unity, which unloads the asset from
        /// memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }

        internal static T Loaded<T>(string path) where T : Object
        {
            Object o = Engine.LoadPlaceholder(path, typeof(T));
            if (o is T t) return t;
            return o is GameObject go ? go.GetComponent<T>() : null;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        readonly Object loaded;
        internal ResourceRequest(Object asset) { loaded = asset; Finish(); }
        public Object asset { get { return loaded; } }
    }

    public class AssetBundle : Object
    {
        public Object mainAsset { get { return Engine.LoadPlaceholder(name, typeof(GameObject)); } }
        public Object Load(string name) { return Engine.LoadPlaceholder(name, typeof(GameObject)); }
        public Object Load(string name, Type type) { return Engine.LoadPlaceholder(name, type); }
        public Object LoadAsset(string name) { return Load(name); }
        public Object LoadAsset(string name, Type type) { return Load(name, type); }
        public T LoadAsset<T>(string name) where T : Object { return Resources.Loaded<T>(name); }
        public AssetBundleRequest LoadAsync(string name, Type type) { return new AssetBundleRequest(Load(name, type)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(Load(name, type)); }
        /// <summary>
        /// Always true in this stub, unlike Unity, which gives true only when the bundle holds an
        /// asset with that name.
        /// </summary>
        public bool Contains(string name) { return true; }
        public void Unload(bool unloadAllLoadedObjects) { Object.DestroyImmediate(this); }
        public static AssetBundle CreateFromFile(string path) { return (AssetBundle)Engine.LoadPlaceholder(path, typeof(AssetBundle)); }
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary) { return new AssetBundleCreateRequest(new AssetBundle { name = "memory" }); }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return new AssetBundle { name = "memory" }; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        readonly Object loaded;
        internal AssetBundleRequest(Object asset) { loaded = asset; Finish(); }
        public Object asset { get { return loaded; } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle bundle;
        internal AssetBundleCreateRequest(AssetBundle b) { bundle = b; Finish(); }
        public AssetBundle assetBundle { get { return bundle; } }
    }

    public class TextAsset : Object
    {
        /// <summary>
        /// Always empty in this stub, unlike Unity, which returns the contents of the loaded text
        /// file.
        /// </summary>
        public string text { get { return string.Empty; } }
        public byte[] bytes { get { return new byte[0]; } }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 2;
        public virtual int height { get; set; } = 2;
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        /// <summary>
        /// Any non-empty data counts as success and is never decoded, so width and height stay as
        /// they were, unlike Unity, which decodes PNG or JPG data, resizes the texture and returns
        /// false on data it cannot read.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public void Apply() { }
        public void SetPixel(int x, int y, Color c) { }
        /// <summary>
        /// Always gives clear, and SetPixel above stores nothing, unlike Unity, where a set pixel
        /// can be read back.
        /// </summary>
        public Color GetPixel(int x, int y) { return Color.clear; }
        public byte[] EncodeToPNG() { return new byte[0]; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public static RenderTexture active { get; set; }
        public bool Create() { return true; }
        public void Release() { }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

    public class AudioClip : Object
    {
        /// <summary>
        /// A fixed one-second length in this stub, unlike Unity, which gives the clip's real
        /// duration.
        /// </summary>
        public float length { get { return 1f; } }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { return (Shader)Engine.LoadPlaceholder("shader/" + name, typeof(Shader)); }
        public static int PropertyToID(string name) { return name.GetHashCode(); }
    }

    public class Material : Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> props = new System.Collections.Generic.Dictionary<string, object>();
        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = 2000;
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public void SetColor(string name, Color value) { props[name] = value; }
        public Color GetColor(string name) { return props.TryGetValue(name, out object v) ? (Color)v : Color.white; }
        public void SetFloat(string name, float value) { props[name] = value; }
        public float GetFloat(string name) { return props.TryGetValue(name, out object v) ? (float)v : 0f; }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture GetTexture(string name) { return props.TryGetValue(name, out object v) ? (Texture)v : null; }
        public void SetVector(string name, Vector4 value) { props[name] = value; }
        /// <summary>
        /// Always true in this stub, unlike Unity, which gives true only when the material's shader
        /// declares that property.
        /// </summary>
        public bool HasProperty(string name) { return true; }
    }

    public static class Caching
    {
        public static bool CleanCache() { return true; }
        public static bool IsVersionCached(string url, int version) { return false; }
        public static bool ready { get { return true; } }
    }
}
