// Stand-in for the Unity engine (the host of the game's scripts): the object model.
// Object (name, Instantiate, Destroy, DontDestroyOnLoad, "== null" once destroyed), the attributes
// the scripts carry, and the clone that Instantiate makes. GameObject, Component and the behaviours
// are in GameObject.cs, Transform in Transform.cs, the player loop (Application.RunFrame) in
// PlayerLoop.cs, assets and the prefab placeholder in Assets.cs. Nothing is drawn.
//
// Instantiate follows Unity's rules: the whole hierarchy is copied with its components; of each
// component the serialized fields are copied (of the game's scripts the public or [SerializeField]
// ones, of the engine's own components all; never static, readonly or [NonSerialized] ones):
// references to objects inside the copied hierarchy point at their copies, [Serializable] classes,
// arrays and lists are copied deep, and a field holding any other object (a delegate, an event, a
// dictionary) keeps what the component's constructor gave.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        int m_id = ++s_nextId;
        internal string m_name = "";
        internal bool m_destroyed;
        internal bool m_dontDestroy;

        public string name
        {
            get { return this is Component c && !ReferenceEquals(c.m_gameObject, null) ? c.m_gameObject.m_name : m_name; }
            set
            {
                if (this is Component c && !ReferenceEquals(c.m_gameObject, null)) c.m_gameObject.m_name = value;
                else m_name = value;
            }
        }

        public override int GetHashCode() { return m_id; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !IsAlive(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool ax = IsAlive(x), ay = IsAlive(y);
            if (!ax || !ay) return ax == ay;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return IsAlive(o); }

        // ---------------- Instantiate ----------------
        public static Object Instantiate(Object original) { return Clone(original, null, false, null, null); }
        public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, false, null, null); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Clone(original, parent, instantiateInWorldSpace, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, null, true, position, rotation); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Clone(original, parent, true, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false, null, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent, false, null, null); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Clone(original, parent, worldPositionStays, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, null, true, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Clone(original, parent, true, position, rotation); }

        static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (ReferenceEquals(srcGo, null))
            {
                Object copy;
                if (original is ScriptableObject)
                {
                    copy = ScriptableObject.CreateInstance(original.GetType());
                    SerializedCopy.CopyFields(original, copy, new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance));
                }
                else copy = (Object)original.MemberwiseClone();
                copy.ResetIdentity(original.m_name + "(Clone)");
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneHierarchy(srcGo, map, pairs);
            root.m_name = srcGo.m_name + "(Clone)";
            foreach (var p in pairs) SerializedCopy.CopyFields(p.Key, p.Value, map);
            Transform t = root.transform;
            if (position.HasValue) { t.localPosition = position.Value; t.localRotation = rotation.Value; }
            if (!ReferenceEquals(parent, null)) t.SetParent(parent, worldStays);
            PlayerLoop.Activate(root);
            return map[original];
        }

        static GameObject CloneHierarchy(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.m_name, src.transform is RectTransform);
            go.m_activeSelf = src.m_activeSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            go.m_placeholder = src.m_placeholder;
            go.m_prefabName = src.m_prefabName;
            go.m_bundle = src.m_bundle;
            map[src] = go;
            go.transform.CopyFrom(src.transform);
            map[src.transform] = go.transform;
            foreach (Component c in src.m_components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_gameObject = go;
                if (c is Behaviour b) ((Behaviour)n).m_enabled = b.m_enabled;
                go.m_components.Add(n);
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in src.transform.m_children)
            {
                GameObject cc = CloneHierarchy(child.gameObject, map, pairs);
                cc.transform.m_parent = go.transform;
                go.transform.m_children.Add(cc.transform);
            }
            return go;
        }

        internal void ResetIdentity(string newName)
        {
            m_id = ++s_nextId;
            m_name = newName;
            m_destroyed = false;
            m_dontDestroy = false;
        }

        // ---------------- Destroy ----------------
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            PlayerLoop.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// The allowDestroyingAssets argument is ignored, so an asset is destroyed as readily as a
        /// scene object, while Unity refuses to destroy an asset unless that argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { PlayerLoop.DestroyNow(obj); }
        /// <summary>
        /// Marks any object, a child included, with no warning, and moves nothing, while Unity
        /// works only on root GameObjects, warns otherwise, and moves the kept object to its own
        /// DontDestroyOnLoad scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (!IsAlive(target)) return;
            target.m_dontDestroy = true;
            if (target is Component c) c.gameObject.m_dontDestroy = true;
        }

        // ---------------- Find ----------------
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in GameObject.s_all)
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.m_enabled)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    // Copies the serialized state of one component into its clone (see the top of this file).
    static class SerializedCopy
    {
        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Assembly s_engine = typeof(Object).Assembly;

        internal static FieldInfo[] SerializedFields(Type type)
        {
            lock (s_fields)
            {
                if (s_fields.TryGetValue(type, out FieldInfo[] cached)) return cached;
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component)
                     && t != typeof(ScriptableObject) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                        bool engineOwn = t.Assembly == s_engine;
                        if (!engineOwn && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                        list.Add(f);
                    }
                }
                return s_fields[type] = list.ToArray();
            }
        }

        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            bool engineOwn = src.GetType().Assembly == s_engine;
            foreach (FieldInfo f in SerializedFields(src.GetType()))
            {
                object v = f.GetValue(src);
                if (Copy(v, f.FieldType, map, engineOwn, 0, out object copy)) f.SetValue(dst, copy);
            }
        }

        static bool Copy(object v, Type declared, Dictionary<Object, Object> map, bool engineOwn, int depth, out object copy)
        {
            copy = v;
            if (v == null) return !declared.IsValueType && (typeof(Object).IsAssignableFrom(declared) || declared == typeof(string));
            if (v is Object o) { copy = map.TryGetValue(o, out Object c) ? c : o; return true; }
            Type t = v.GetType();
            // Any struct is copied by value, even one without [Serializable], while Unity
            // serializes only built-in or [Serializable] structs and leaves other struct fields at
            // what the constructor gave.
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return true;
            if (v is Delegate || depth > 7) return false;
            // An array or list whose elements are themselves arrays or lists is copied deep here,
            // while Unity does not serialize such nested collections and leaves those fields as
            // the constructor made them.
            if (v is Array arr)
            {
                Type et = t.GetElementType();
                Array na = Array.CreateInstance(et, arr.Length);
                for (int i = 0; i < arr.Length; i++)
                    if (Copy(arr.GetValue(i), et, map, engineOwn, depth + 1, out object e)) na.SetValue(e, i);
                copy = na;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.GetGenericArguments()[0];
                if (typeof(Delegate).IsAssignableFrom(et)) return false;
                var nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v)
                    if (Copy(e, et, map, engineOwn, depth + 1, out object ce)) nl.Add(ce);
                copy = nl;
                return true;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !(v is IEnumerable) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                object n = Activator.CreateInstance(t);
                foreach (FieldInfo f in SerializedFields(t))
                    if (Copy(f.GetValue(v), f.FieldType, map, engineOwn, depth + 1, out object fv)) f.SetValue(n, fv);
                copy = n;
                return true;
            }
            return false;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum PrimitiveType { Cube = 3 }
    public enum Space { World, Self }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public readonly string tooltip; public TooltipAttribute(string tooltip) { this.tooltip = tooltip; } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3; }
    }
}
