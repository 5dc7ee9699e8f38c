// Stand-in for the Unity engine: assets (Resources, AssetBundle, TextAsset, ScriptableObject, WWW).
// There is no art here. An asset that is not found is a blank placeholder of the asked name and
// type (a GameObject, Texture2D, Sprite, AudioClip, ...), never null; the same name and type give
// the same object again, as Unity's loads do. A prefab placeholder holds the layout that
// <dataPath>/Layouts.json gives for its name, or for its bundle and name (Layouts.cs).
//
// Files that are read, under the folders that the start sets in Application:
// - Resources.Load<TextAsset>("a/b"): <dataPath>/Resources/a/b.* (any extension).
// - AssetBundle.LoadFromFile("x/y.unity3d") then LoadAsset<TextAsset>("n"): x/y/n.* (a folder with
//   the bundle's name beside it holds its text assets); LoadAllAssets: every file of that folder.
// - A ScriptableObject (the game's reference tables): one JSON file, <dataPath>/ScriptableObjects.json,
//   an object whose keys are asset names (the name given to LoadAsset, or the Resources path) and
//   whose values are objects of the asset's fields by name. Unity's field rules apply: public or
//   [SerializeField] fields, not static, readonly or [NonSerialized]; lists and arrays are JSON
//   arrays, [Serializable] classes and structs are objects, enums are names or numbers, a field of
//   an engine object type (Sprite, Texture, ...) is a string naming that asset. A string, list or
//   array that the file leaves out is empty, as after Unity's loading.
//
// The prefab placeholder: a GameObject prefab that is not here loads as a blank GameObject asset of
// that name (with a RectTransform), marked as a placeholder. Asking such an object, or a copy that
// Instantiate made of it, for a component that it lacks (GetComponent, GetComponentInChildren,
// Resources.Load<TMono>, LoadAsset<TMono>) adds that component, as the prefab would have held it;
// asked for an engine component that one script of the game extends (e.g. a Text, which the game's
// own label extends), it adds that script, as the game's prefabs hold it; asked for an abstract
// class or an interface, it adds the one concrete script of that kind, or else the script that
// names the prefab in one of its own static strings (e.g. a window script whose static objName is
// "win_shop" is the script of the prefab "win_shop"); of two such, the one that names the prefab's
// bundle too (its static assetPath: a window loads its script's own bundle).
// A script of the game that is added to a placeholder gets, before its Awake, every serialized field
// (public or [SerializeField]) that is still null filled: a GameObject, Transform or component
// field with a blank child named like the field that holds that component (a game script there is
// filled the same way, down to the bottom as a prefab holds it whole), another engine object field with a blank object of its
// type, a list or array with an empty one; a [Serializable] class field is always created (as
// Unity does) and its members filled the same way.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            PlayerLoop.CallAwake(so);
            return so;
        }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }

    public class TextAsset : Object
    {
        byte[] m_bytes;
        internal TextAsset(byte[] bytes, string name) { m_bytes = bytes; this.name = name; }
        public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
        public byte[] bytes { get { return m_bytes; } }
        public override string ToString() { return text; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; } = true;
        public float progress { get { return isDone ? 1f : 0f; } }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            return Assets.Load(path, systemTypeInstance, Path.Combine(Application.dataPath, "Resources"), null);
        }
    }

    public class AssetBundle : Object
    {
        string m_folder, m_path;

        public static AssetBundle LoadFromFile(string path)
        {
            return new AssetBundle { name = Path.GetFileName(path), m_folder = Path.ChangeExtension(path, null), m_path = path };
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type) { return Assets.Load(name, type, m_folder, m_path); }
        // Every file of the bundle's folder, each an asset of its name (without extension).
        public T[] LoadAllAssets<T>() where T : Object
        {
            var all = new List<T>();
            if (Directory.Exists(m_folder))
                foreach (string f in Directory.GetFiles(m_folder)) all.Add((T)Assets.Load(Path.GetFileNameWithoutExtension(f), typeof(T), m_folder, m_path));
            return all.ToArray();
        }
        public void Unload(bool unloadAllLoadedObjects) { m_destroyed = true; }
    }

    // Fetches http(s) URLs for real and reads file:// URLs and plain paths; a picture is a blank texture.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();
        readonly Task<byte[]> m_task;
        Texture2D m_texture;

        public WWW(string url)
        {
            this.url = url;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                m_task = s_http.GetByteArrayAsync(url);
            else
            {
                string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
                m_task = File.Exists(path) ? Task.FromResult(File.ReadAllBytes(path)) : Task.FromException<byte[]>(new FileNotFoundException("Couldn't open file " + path));
            }
        }
        public string url { get; }
        public bool isDone { get { return m_task.IsCompleted; } }
        public override bool keepWaiting { get { return !m_task.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return m_task.IsFaulted ? m_task.Exception.GetBaseException().Message : null; } }
        public byte[] bytes { get { return m_task.IsCompletedSuccessfully ? m_task.Result : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture { get { return m_texture ?? (m_texture = new Texture2D(2, 2) { name = Path.GetFileName(url) }); } }
        public void Dispose() { }
    }

    static class Assets
    {
        static readonly Dictionary<(string, string, string, Type), Object> s_cache = new Dictionary<(string, string, string, Type), Object>();
        static string s_soFile;
        static JsonElement s_soData;

        // bundle: the path of the asset bundle that the asset is loaded from (null for Resources).
        internal static Object Load(string path, Type type, string folder, string bundle)
        {
            if (type == typeof(Object)) type = FileFor(folder, path) != null ? typeof(TextAsset) : typeof(GameObject);
            if (s_cache.TryGetValue((folder, bundle, path, type), out Object hit) && hit) return hit;
            Object asset;
            if (typeof(Component).IsAssignableFrom(type))
            {
                var prefab = (GameObject)Load(path, typeof(GameObject), folder, bundle);
                asset = prefab.GetComponent(type, true);
            }
            else if (type == typeof(GameObject))
            {
                asset = Placeholder.Prefab(Path.GetFileName(path), bundle);
            }
            else if (type == typeof(TextAsset))
            {
                string file = FileFor(folder, path);
                asset = new TextAsset(file != null ? File.ReadAllBytes(file) : new byte[0], Path.GetFileName(path));
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type)) asset = ReadScriptableObject(path, type);
            else asset = Placeholder.Blank(type, Path.GetFileName(path));
            if (asset != null) s_cache[(folder, bundle, path, type)] = asset;
            return asset;
        }

        static string FileFor(string folder, string path)
        {
            if (string.IsNullOrEmpty(folder) || string.IsNullOrEmpty(path)) return null;
            string full = Path.Combine(folder, path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (string f in Directory.GetFiles(dir, Path.GetFileName(full) + ".*")) return f;
            return null;
        }

        static ScriptableObject ReadScriptableObject(string path, Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = Path.GetFileName(path);
            string file = Path.Combine(Application.dataPath, "ScriptableObjects.json");
            if (file != s_soFile)
            {
                s_soFile = file;
                s_soData = File.Exists(file) ? JsonDocument.Parse(File.ReadAllText(file)).RootElement.Clone() : default;
            }
            JsonElement data = default;
            if (s_soData.ValueKind == JsonValueKind.Object && !s_soData.TryGetProperty(path, out data)) s_soData.TryGetProperty(so.name, out data);
            Populate(so, data);
            PlayerLoop.CallAwake(so);
            return so;
        }

        // As Unity's loading does, a serialized string, list or array that the data leaves out is
        // empty, never null, and a [Serializable] class is there with its members so filled.
        static void Populate(object target, JsonElement data)
        {
            foreach (FieldInfo f in SerializedCopy.SerializedFields(target.GetType()))
            {
                Type ft = f.FieldType;
                if (data.ValueKind == JsonValueKind.Object && data.TryGetProperty(f.Name, out JsonElement v)) f.SetValue(target, Read(v, ft));
                else if (f.GetValue(target) != null) continue;
                else if (ft == typeof(string)) f.SetValue(target, "");
                else if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(ft));
                else if (Placeholder.Plain(ft)) f.SetValue(target, Read(default, ft));
            }
        }

        internal static object Read(JsonElement v, Type type)
        {
            if (v.ValueKind == JsonValueKind.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (type == typeof(bool)) return v.ValueKind == JsonValueKind.True || (v.ValueKind == JsonValueKind.Number && v.GetDouble() != 0);
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString(), true) : Enum.ToObject(type, v.GetInt64());
            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText(), type, System.Globalization.CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(type)) return v.ValueKind == JsonValueKind.String ? Load(v.GetString(), type, null, null) : null;
            if (type.IsArray)
            {
                var items = new List<object>();
                foreach (JsonElement e in v.EnumerateArray()) items.Add(Read(e, type.GetElementType()));
                Array a = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
                return a;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement e in v.EnumerateArray()) list.Add(Read(e, type.GetGenericArguments()[0]));
                return list;
            }
            object obj = Activator.CreateInstance(type, true);
            Populate(obj, v);
            return obj;
        }
    }

    static class Placeholder
    {
        static readonly List<Type> s_filling = new List<Type>();  // the scripts and classes being filled, outermost first
        static readonly Assembly s_engine = typeof(Object).Assembly;

        internal static GameObject Prefab(string name, string bundle)
        {
            var go = new GameObject(name, true) { m_isAsset = true, m_placeholder = true, m_prefabName = name, m_bundle = bundle };
            Layouts.Apply(go, name, bundle);
            return go;
        }

        static bool CanMake(Type t)
        {
            return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters && !typeof(Transform).IsAssignableFrom(t);
        }

        static readonly Dictionary<(Type, string, string), Type> s_resolved = new Dictionary<(Type, string, string), Type>();

        // The component that a placeholder holds when asked for the given type: that type itself,
        // or, for an abstract class or an interface, its one concrete script, or else the concrete
        // script that names the prefab in one of its own static strings (its prefab name); of two
        // such, the one that names the prefab's bundle too (its asset path: a window loads the
        // prefab from the asset path of the script that it asks for). An engine component is
        // itself, or the one script that extends it (the game's own label for a Text).
        internal static Type Resolve(GameObject go, Type type)
        {
            bool engine = CanMake(type);
            if (engine && type.Assembly != s_engine) return type;
            string prefab = engine ? null : go.m_prefabName ?? go.name, bundle = engine ? null : go.m_bundle;
            if (s_resolved.TryGetValue((type, prefab, bundle), out Type hit)) return hit;
            var candidates = new List<Type>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic || a.GetName().Name.StartsWith("System") || (engine && a == s_engine)) continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = Array.FindAll(e.Types, t => t != null); }
                foreach (Type t in types) if (type.IsAssignableFrom(t) && CanMake(t)) candidates.Add(t);
            }
            Type found = engine ? (candidates.Count == 1 ? candidates[0] : type)
                : candidates.Count == 1 ? candidates[0]
                : candidates.Find(t => Names(t, s => s == prefab) && Names(t, s => null != bundle && bundle.EndsWith("/" + s))) ?? candidates.Find(t => Names(t, s => s == prefab));
            return s_resolved[(type, prefab, bundle)] = found;
        }

        static bool Names(Type t, Predicate<string> match)
        {
            const BindingFlags Static = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            try
            {
                foreach (FieldInfo f in t.GetFields(Static)) if (f.FieldType == typeof(string) && match((string)f.GetValue(null))) return true;
                foreach (PropertyInfo p in t.GetProperties(Static))
                    if (p.PropertyType == typeof(string) && p.GetIndexParameters().Length == 0 && p.GetMethod != null && match((string)p.GetValue(null))) return true;
            }
            catch (Exception) { }
            return false;
        }

        // A blank engine object of the given type (a texture, sprite, clip, material, ...).
        internal static Object Blank(Type type, string name)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type)) { ScriptableObject so = ScriptableObject.CreateInstance(type); so.name = name; return so; }
            if (type == typeof(Object) || type.IsAbstract) type = typeof(Texture2D);
            if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        // The concrete component to add for a field of an abstract component type (Graphic -> the
        // nearest concrete subclass in the same assembly).
        static Type Concrete(Type t)
        {
            if (!t.IsAbstract) return t;
            Type best = null; int bestDepth = int.MaxValue;
            foreach (Type c in t.Assembly.GetTypes())
            {
                if (c.IsAbstract || c.ContainsGenericParameters || !t.IsAssignableFrom(c)) continue;
                int d = 0;
                for (Type b = c; b != t; b = b.BaseType) d++;
                if (d < bestDepth || (d == bestDepth && string.CompareOrdinal(c.Name, best.Name) < 0)) { best = c; bestDepth = d; }
            }
            return best;
        }

        internal static void FillFields(Component c)
        {
            if (c.GetType().Assembly != s_engine) Fill(c, c);
        }

        // The serialized fields of a script, or of a [Serializable] class that a script (the owner)
        // holds: a [Serializable] class is always there, its members filled as the owner's are. The
        // fill goes down to the bottom, as a prefab holds its objects whole; only a script or class
        // that would make its own kind again below itself (a fill without end) is left unfilled there.
        static void Fill(object target, Component c)
        {
            if (s_filling.Contains(target.GetType())) return;
            s_filling.Add(target.GetType());
            try
            {
                foreach (FieldInfo f in SerializedCopy.SerializedFields(target.GetType()))
                {
                    Type ft = f.FieldType;
                    if (f.DeclaringType.Assembly == s_engine || ft.IsValueType) continue;
                    object value = f.GetValue(target);
                    if (Plain(ft))
                    {
                        value = value ?? Activator.CreateInstance(ft, true);
                        Fill(value, c);
                    }
                    else if (value != null) continue;
                    else if (ft == typeof(GameObject)) value = Child(c, f.Name);
                    else if (typeof(Transform).IsAssignableFrom(ft)) value = Child(c, f.Name).transform;
                    else if (typeof(Component).IsAssignableFrom(ft))
                    {
                        GameObject child = Child(c, f.Name);
                        Type concrete = Resolve(child, ft) ?? Concrete(ft);
                        if (concrete != null) value = child.AddComponent(concrete);
                    }
                    else if (typeof(Object).IsAssignableFrom(ft)) value = Blank(ft, f.Name);
                    else if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(ft);
                    if (value != null) f.SetValue(target, value);
                }
            }
            finally { s_filling.RemoveAt(s_filling.Count - 1); }
        }

        // A [Serializable] class of the game's own (not an engine object, a collection or a system type).
        internal static bool Plain(Type t)
        {
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !typeof(Object).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t)
                && t.Assembly != typeof(object).Assembly && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }

        static GameObject Child(Component owner, string name)
        {
            var go = new GameObject(name, true) { m_placeholder = true, m_prefabName = name, m_activeSelf = false };
            go.transform.SetParent(owner.transform, false);
            go.m_activeSelf = true;
            return go;
        }
    }
}
