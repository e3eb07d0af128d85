// Stand-in for the Unity engine (UnityEngine): the host loop that Unity runs and the game never
// sees. It keeps the scene's objects, calls the components' messages by name in Unity's order,
// steps coroutines and Invoke calls, destroys at the end of the frame, loads (empty) levels and
// makes the blank placeholders that stand for the missing prefabs and art.
// The player and the tests drive it with Engine.RunFrame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds that one frame advances Time.time.</summary>
        public const float FrameTime = 0.05f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        static object pendingLevel;
        static AsyncOperation pendingLoad;

        /// <summary>
        /// The host's knowledge of a missing prefab whose view is not named after it: prefab name
        /// to the names of the components it carries (comma separated).
        /// </summary>
        public static readonly Dictionary<string, string> PrefabViews = new Dictionary<string, string>();

        /// <summary>Set by Application.Quit; the host ends its loop.</summary>
        public static bool QuitRequested;

        /// <summary>Log lines also go to standard error when set.</summary>
        public static bool LogToConsole;

        class InvokeEntry
        {
            public MonoBehaviour owner; public string method; public float due; public float repeat;
        }

        /// <summary>Destroys every object and forgets every asset, setting and clock: a fresh engine for the next run.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear();
            assets.Clear(); awoken.Clear(); started.Clear();
            pendingLevel = null; pendingLoad = null;
            Time.Reset();
            PlayerPrefs.DeleteAll();
            Application.ResetLevel();
            Input.Reset();
            Random.seed = 0;
        }

        /// <summary>Runs one frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, OnGUI, then destruction and level loads.</summary>
        public static void RunFrame()
        {
            // Time moves a fixed 0.05 s per frame, so twenty RunFrame calls make one second,
            // whereas Unity measures the real elapsed time.
            Time.Advance(FrameTime);
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!started.Contains(b) && awoken.Contains(b) && Live(b) && b.enabled)
                {
                    started.Add(b);
                    object r = Call(b, "Start", null);
                    if (r is IEnumerator e) StartCoroutine(b, e, "Start");
                }
            }
            // FixedUpdate runs exactly once per frame, where Unity runs it zero or more times, as
            // its fixed timestep requires.
            Broadcast("FixedUpdate");
            Broadcast("Update");
            foreach (InvokeEntry inv in invokes.ToArray())
            {
                if (!invokes.Contains(inv) || inv.due > Time.time) continue;
                if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                if (inv.repeat > 0f) inv.due += inv.repeat; else invokes.Remove(inv);
                Call(inv.owner, inv.method, null);
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.stopped || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); c.done = true; continue; }
                if (c.Ready()) Step(c);
            }
            Broadcast("LateUpdate");
            // OnGUI runs once per frame, where Unity calls it several times per frame, once for
            // each GUI event.
            Broadcast("OnGUI");
            foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
            {
                if (d.Value > Time.time) continue;
                destroyQueue.Remove(d);
                if (!d.Key.destroyed) DestroyNow(d.Key);
            }
            if (pendingLevel != null)
            {
                object level = pendingLevel;
                pendingLevel = null;
                LoadLevelNow(level);
            }
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.gameObject != null && b.gameObject.activeInHierarchy; }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (started.Contains(b) && Live(b) && b.enabled) Call(b, message, null);
        }

        // ----- objects and components -----

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static IEnumerable<GameObject> AllGameObjects() { return objects.Where(o => !o.destroyed).ToList(); }
        internal static IEnumerable<Object> LoadedAssets() { return assets.Values.Where(a => !(a is GameObject)).ToList(); }

        /// <summary>The active objects at the top of the scene, in creation order.</summary>
        public static IEnumerable<GameObject> Roots()
        {
            return objects.Where(o => !o.destroyed && o.transform.parent == null && o.activeSelf).ToList();
        }

        internal static void ComponentAdded(Component c)
        {
            InitSerializedFields(c);
            if (c.go.isPlaceholder) FillPlaceholderLinks(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || c.go.isAsset) return;
            behaviours.Add(b);
            if (c.go.activeInHierarchy) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!awoken.Contains(b))
            {
                awoken.Add(b);
                Call(b, "Awake", null);
            }
            if (b.enabled && !b.destroyed) Call(b, "OnEnable", null);
        }

        internal static void ActivationChanged(GameObject root, bool nowActive)
        {
            foreach (Transform t in root.transform.AllInHierarchy())
            {
                GameObject go = t.gameObject;
                if (go.activeInHierarchy != nowActive) continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || b.destroyed) continue;
                    if (nowActive) Wake(b);
                    else
                    {
                        if (awoken.Contains(b) && b.enabled) Call(b, "OnDisable", null);
                        foreach (Coroutine co in coroutines) if (co.owner == b) co.stopped = true;
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool value)
        {
            MonoBehaviour m = b as MonoBehaviour;
            if (m == null) return;
            if (value) Wake(m);
            else if (awoken.Contains(m)) Call(m, "OnDisable", null);
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform t in go.transform.AllInHierarchy().Reverse())
                {
                    GameObject g = t.gameObject;
                    bool wasActive = g.activeInHierarchy;
                    foreach (Component c in g.components.ToArray()) DestroyComponent(c, wasActive);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
                foreach (KeyValuePair<string, Object> a in assets.ToList()) if (a.Value == (Object)go) assets.Remove(a.Key);
            }
            else if (obj is Transform tr)
            {
                // Destroying a Transform destroys its whole GameObject here, where Unity refuses
                // with an error.
                DestroyNow(tr.gameObject);
            }
            else if (obj is Component comp)
            {
                DestroyComponent(comp, comp.go != null && comp.go.activeInHierarchy);
                comp.go?.components.Remove(comp);
            }
            else
            {
                obj.destroyed = true;
                foreach (KeyValuePair<string, Object> a in assets.ToList()) if (a.Value == obj) assets.Remove(a.Key);
            }
        }

        static void DestroyComponent(Component c, bool wasActive)
        {
            if (c.destroyed) return;
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && awoken.Contains(b))
            {
                if (wasActive && b.enabled) Call(b, "OnDisable", null);
                Call(b, "OnDestroy", null);
            }
            c.destroyed = true;
            if (b != null)
            {
                behaviours.Remove(b); awoken.Remove(b); started.Remove(b);
                invokes.RemoveAll(i => i.owner == b);
            }
        }

        // ----- messages -----

        static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.FullName + ":" + name + ":" + argCount;
            if (methodCache.TryGetValue(key, out MethodInfo cached)) return cached;
            MethodInfo found = null;
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (argCount < 0 ? n <= 1 : n == argCount) { found = m; break; }
                }
                if (found != null) break;
            }
            methodCache[key] = found;
            return found;
        }

        /// <summary>Calls a method by name with no argument; returns what it returns.</summary>
        internal static object Call(Component c, string name, object arg)
        {
            MethodInfo m = FindMethod(c.GetType(), name, 0);
            if (m == null) return null;
            return Invoke(c, m, new object[0]);
        }

        internal static object InvokeByName(Component c, string name, object value)
        {
            MethodInfo m = FindMethod(c.GetType(), name, -1);
            if (m == null) return null;
            return Invoke(c, m, m.GetParameters().Length == 0 ? new object[0] : new[] { value });
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>SendMessage to one object: every MonoBehaviour on it with a method of that name.</summary>
        internal static bool Send(GameObject go, string name, object value)
        {
            if (go.destroyed) return false;
            bool any = false;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                MethodInfo m = FindMethod(c.GetType(), name, -1);
                if (m == null) continue;
                any = true;
                ParameterInfo[] ps = m.GetParameters();
                Invoke(c, m, ps.Length == 0 ? new object[0] : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
            }
            // A message that no component receives only returns false, where Unity's default
            // SendMessage logs an error.
            return any;
        }

        // ----- coroutines and Invoke -----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            Coroutine c = new Coroutine(owner, routine, name);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0 && !c.stopped)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; c.stack.Clear(); break; }
                if (!more) { c.stack.Pop(); c.waitingOn = null; continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.Wait(y);
                return;
            }
            c.done = true;
            coroutines.Remove(c);
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == owner && (name == null || c.name == name)) c.stopped = true;
        }
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == owner && c.stack.Contains(routine)) c.stopped = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Exists(i => i.owner == owner && (method == null || i.method == method));
        }

        // ----- levels -----

        internal static void RequestLevel(object level) { pendingLevel = level; }
        internal static AsyncOperation RequestLevelAsync(object level)
        {
            pendingLevel = level;
            pendingLoad = new AsyncOperation();
            return pendingLoad;
        }

        static void LoadLevelNow(object level)
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            Application.SetLevel(level);
            if (pendingLoad != null) { pendingLoad.Finish(); pendingLoad = null; }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (Live(b)) InvokeByName(b, "OnLevelWasLoaded", Application.loadedLevel);
        }

        // ----- cloning -----

        internal static Object Clone(Object original)
        {
            if (original is GameObject go) return CloneTree(go, out _);
            if (original is Component comp)
            {
                CloneTree(comp.gameObject, out Dictionary<Object, Object> map);
                return (Object)map[comp];
            }
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            // Any other asset comes back as a blank new instance that carries only the name with
            // (Clone) added, whereas Unity's Instantiate copies its data.
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CloneTree(GameObject source, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyObjects(source, null, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            if (root.activeInHierarchy)
            {
                foreach (Transform t in root.transform.AllInHierarchy())
                {
                    if (!t.gameObject.activeInHierarchy) continue;
                    foreach (Component c in t.gameObject.components.ToArray())
                        if (c is MonoBehaviour b) Wake(b);
                }
            }
            return root;
        }

        static GameObject CopyObjects(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.activeSelfFlag = source.activeSelfFlag;
            copy.isPlaceholder = source.isPlaceholder;
            copy.layer = source.layer;
            copy.tag = source.tag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = copy;
                copy.components.Add(nc);
                if (nc is MonoBehaviour b) behaviours.Add(b);
                map[c] = nc;
            }
            foreach (Transform child in source.transform.children.ToArray())
                if (!child.destroyed) CopyObjects(child.gameObject, copy.transform, map);
            return copy;
        }

        static bool IsStub(Type t) { return t.Assembly == typeof(Engine).Assembly; }

        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (f.IsPublic || IsStub(t) || f.IsDefined(typeof(SerializeField), true)) yield return f;
                }
            }
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (value is Array arr)
            {
                Array copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Values of the game's [Serializable] classes are shared by reference between the
            // original and the clone, where Unity's Instantiate gives the clone its own copies;
            // only arrays and List<> get new containers.
            return value;
        }

        // ----- serialized defaults and placeholders -----

        /// <summary>As Unity's serializer does: public strings start empty, arrays and lists empty, the game's [Serializable] classes made.</summary>
        static void InitSerializedFields(Component c)
        {
            foreach (FieldInfo f in SerializedFields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(c, string.Empty);
                else if (t.IsArray && t.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
                else if (t.IsClass && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t)
                    && !t.Assembly.GetName().Name.StartsWith("System") && t.GetConstructor(Type.EmptyTypes) != null) f.SetValue(c, Activator.CreateInstance(t));
            }
        }

        static readonly List<Type> filling = new List<Type>();

        /// <summary>
        /// A component on a placeholder gets blank placeholders in its unset public fields of
        /// engine or widget types, as the missing prefab's links would have filled them.
        /// </summary>
        static void FillPlaceholderLinks(Component c)
        {
            if (filling.Contains(c.GetType()) || filling.Count > 6) return;
            filling.Add(c.GetType());
            try
            {
                foreach (FieldInfo f in SerializedFields(c.GetType()))
                {
                    if (!f.IsPublic) continue;
                    if (f.GetValue(c) is Array links && IsLink(links.GetType().GetElementType()))
                    {
                        if (links.Length == 0)
                        {
                            // The prefab's list is lost with it; a placeholder list holds ten blank parts.
                            links = Array.CreateInstance(links.GetType().GetElementType(), PlaceholderListLength);
                            f.SetValue(c, links);
                        }
                        // Each part stands in a slot of its own (fieldN/field), as a prefab's list parts do.
                        for (int i = 0; i < links.Length; i++)
                            if (links.GetValue(i) == null) links.SetValue(Link((Transform)Link(c.transform, f.Name + i, typeof(Transform)), f.Name, links.GetType().GetElementType()), i);
                        continue;
                    }
                    if (f.GetValue(c) != null || !IsLink(f.FieldType)) continue;
                    f.SetValue(c, Link(c.transform, f.Name, f.FieldType));
                }
            }
            finally { filling.Remove(c.GetType()); }
        }

        const int PlaceholderListLength = 10;

        static bool IsLink(Type t)
        {
            return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !filling.Contains(t);
        }

        /// <summary>The blank child named name below parent, holding a t when t is a component.</summary>
        static object Link(Transform parent, string name, Type t)
        {
            Transform child = parent.Find(name);
            return t == typeof(GameObject) ? (object)child.gameObject : t == typeof(Transform) ? child : child.gameObject.GetComponent(t);
        }

        internal static GameObject NewPlaceholder(string name, bool asset)
        {
            GameObject go = new GameObject(name, asset);
            go.isPlaceholder = true;
            return go;
        }

        /// <summary>The blank asset standing for a missing prefab, texture, sound or file at path.</summary>
        internal static Object LoadPlaceholder(string path, Type type)
        {
            if (type == null || type == typeof(Object) || typeof(Component).IsAssignableFrom(type)) type = typeof(GameObject);
            string key = type.FullName + ":" + path;
            if (assets.TryGetValue(key, out Object cached) && !cached.destroyed) return cached;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            int dot = name.LastIndexOf('.');
            if (dot > 0) name = name.Substring(0, dot);
            Object asset;
            if (type == typeof(GameObject))
            {
                GameObject go = NewPlaceholder(name, true);
                if (PrefabViews.TryGetValue(name, out string viewNames))
                {
                    foreach (string v in viewNames.Split(',')) go.AddComponent(FindProjectComponent(v));
                }
                else
                {
                    Type view = FindProjectComponent(name) ?? FindProjectComponent(name + "View");
                    if (view != null) go.AddComponent(view);
                }
                asset = go;
            }
            else
            {
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
            }
            assets[key] = asset;
            return asset;
        }

        static Type FindProjectComponent(string name)
        {
            Type t = FindType(name);
            return t != null && typeof(MonoBehaviour).IsAssignableFrom(t) && !IsStub(t) && !t.IsAbstract ? t : null;
        }

        /// <summary>A type of the game or of the stand-ins by its full name, or a component by its name (a message class may share it).</summary>
        internal static Type FindType(string name)
        {
            if (typeCache.TryGetValue(name, out Type cached)) return cached;
            Type found = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                string an = a.GetName().Name;
                if (an.StartsWith("System") || an.StartsWith("Microsoft") || an == "mscorlib" || an == "netstandard") continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                found = types.FirstOrDefault(x => x.FullName == name) ?? types.FirstOrDefault(x => (x.Name == name && x.IsPublic || x.Name == name && x.Namespace == null) && typeof(Component).IsAssignableFrom(x));
                if (found != null) break;
            }
            typeCache[name] = found;
            return found;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string name;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool stopped, done;
        internal object waitingOn;
        float resumeAt;
        int resumeFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            this.owner = owner; this.name = name;
            stack.Push(routine);
        }

        internal void Wait(object y)
        {
            waitingOn = y;
            resumeFrame = Time.frameCount + 1;
            if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
        }

        internal bool Ready()
        {
            if (Time.frameCount < resumeFrame) return false;
            switch (waitingOn)
            {
                case WaitForSeconds _: return Time.time >= resumeAt - 1e-4f;
                case WWW www: return www.isDone;
                case AsyncOperation op: return op.isDone;
                case Coroutine co: return co.done;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                // WaitForEndOfFrame and WaitForFixedUpdate land here and resume in the next frame
                // after Update, where Unity resumes them at the end of the current frame and after
                // the next FixedUpdate.
                default: return true;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        bool done;
        public bool isDone { get { return done; } }
        /// <summary>
        /// Reports 0.9 until the load runs and then 1, with none of the steps between that Unity
        /// shows.
        /// </summary>
        public float progress { get { return done ? 1f : 0.9f; } }
        /// <summary>
        /// Ignored: the load finishes at the end of the frame of the request even when this is
        /// false, where Unity holds it at 0.9 progress until it is set.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        internal void Finish() { done = true; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
