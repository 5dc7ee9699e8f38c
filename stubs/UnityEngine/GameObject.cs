// Stand-in for the Unity engine: GameObject, Component, Behaviour and MonoBehaviour.
// A GameObject holds its components, its Transform first. AddComponent and SetActive run the
// player loop's messages (Awake and OnEnable at once on an active object; Start before the first
// Update; see PlayerLoop.cs). A GameObject loaded as an asset (a prefab, see Assets.cs) is outside
// the scene: its scripts get no messages until it is instantiated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_all = new List<GameObject>();
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_isAsset;      // a loaded prefab: not in the scene
        internal bool m_placeholder;  // a blank stand-in for a prefab that is not here (Assets.cs)
        internal string m_prefabName; // the name of that prefab
        internal string m_bundle;     // the path of the asset bundle it was loaded from

        /// <summary>
        /// Any string is accepted here; Unity throws when a tag that is not defined in the project
        /// is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0)
        {
            foreach (Type t in components) if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
        }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            Transform t = rect ? new RectTransform() : new Transform();
            t.m_gameObject = this;
            m_components.Add(t);
            s_all.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)m_components[0]; } }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed) return false;
                for (Transform t = transform; t != null; t = t.m_parent)
                {
                    if (!t.m_gameObject.m_activeSelf) return false;
                    if (t.m_parent == null) return !t.m_gameObject.m_isAsset;
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            m_activeSelf = value;
            if (value) PlayerLoop.Activate(this);
            else PlayerLoop.Deactivate(this);
        }

        // ---------------- components ----------------
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform))
            {
                if (transform is RectTransform) return null;
                var rt = new RectTransform();
                rt.CopyFrom(transform);
                rt.m_gameObject = this;
                rt.m_parent = transform.m_parent;
                rt.m_children.AddRange(transform.m_children);
                foreach (Transform c in rt.m_children) c.m_parent = rt;
                if (rt.m_parent != null) rt.m_parent.m_children[rt.m_parent.m_children.IndexOf(transform)] = rt;
                transform.m_destroyed = true;
                m_components[0] = rt;
                return rt;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type need in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (need != null && GetComponent(need, false) == null) AddComponent(need);
            var c2 = (Component)Activator.CreateInstance(componentType, true);
            c2.m_gameObject = this;
            m_components.Add(c2);
            if (m_placeholder) Placeholder.FillFields(c2);
            PlayerLoop.ComponentAdded(c2);
            return c2;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return GetComponent(type, m_placeholder); }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components) if (c.GetType().Name == type) return c;
            return null;
        }
        // A placeholder prefab has the component that the code asks of it (Assets.cs).
        internal Component GetComponent(Type type, bool orMake)
        {
            foreach (Component c in m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
            Type make = orMake ? Placeholder.Resolve(this, type) : null;
            return make != null ? AddComponent(make) : null;
        }
        public bool TryGetComponent<T>(out T component) { component = (T)(object)GetComponent(typeof(T), false); return component != null; }
        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
        public Component[] GetComponents(Type type) { return GetComponents(type, m_placeholder); }
        // A placeholder prefab has the component that the code asks of it, as GetComponent makes it.
        internal Component[] GetComponents(Type type, bool orMake)
        {
            var list = new List<Component>();
            foreach (Component c in m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) list.Add(c);
            if (list.Count == 0 && orMake && GetComponent(type, true) is Component made) list.Add(made);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(type, includeInactive);
            if (all.Length > 0) return all[0];
            return m_placeholder ? GetComponent(type, true) : null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            Collect(this, type, includeInactive, list);
            return list.ToArray();
        }
        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !go.m_activeSelf) return;
            list.AddRange(go.GetComponents(type, false));
            foreach (Transform c in go.transform.m_children) Collect(c.m_gameObject, type, includeInactive, list);
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        /// <summary>
        /// includeInactive is ignored here, and the walk below does not skip inactive objects;
        /// Unity returns only components on active GameObjects unless includeInactive is true.
        /// </summary>
        public T GetComponentInParent<T>(bool includeInactive) { return GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transform; t != null; t = t.m_parent)
            {
                Component c = t.m_gameObject.GetComponent(type, false);
                if (c != null) return c;
            }
            return null;
        }

        // ---------------- messages ----------------
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_destroyed) received |= PlayerLoop.SendTo(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---------------- find ----------------
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject go in s_all)
                    if (go.transform.m_parent == null && go.m_name == parts[0] && go.activeInHierarchy)
                    {
                        Transform t = go.transform.Find(parts[1]);
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (GameObject go in s_all) if (go.m_name == name && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) { return s_all.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            // Every primitive gets a BoxCollider here; Unity gives spheres a SphereCollider,
            // capsules and cylinders a CapsuleCollider, and planes and quads a MeshCollider.
            go.AddComponent<BoxCollider>();
            return go;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.transform; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public bool TryGetComponent<T>(out T component) { return m_gameObject.TryGetComponent(out component); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_gameObject.GetComponents(results); }
        public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return m_gameObject.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_gameObject.GetComponentsInChildren(includeInactive, results); }
        public void GetComponentsInChildren<T>(List<T> results) { m_gameObject.GetComponentsInChildren(results); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return m_gameObject.GetComponentInParent(type); }

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_gameObject.SendMessage(methodName, options); }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        internal bool m_awoken, m_onEnabled, m_started, m_inLoop;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                PlayerLoop.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return m_onEnabled; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine); }
        public void StopCoroutine(IEnumerator routine) { PlayerLoop.StopCoroutines(this, c => c.m_routine == routine); }
        public void StopCoroutine(Coroutine routine) { PlayerLoop.StopCoroutines(this, c => c == routine); }
        public void StopAllCoroutines() { PlayerLoop.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { PlayerLoop.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { PlayerLoop.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return PlayerLoop.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return PlayerLoop.IsInvoking(this, methodName); }
    }
}
