// Stand-in for the Unity engine: the player loop, coroutines, Invoke, SendMessage and Time.
//
// THE FRAME CALL: UnityEngine.Application.RunFrame() runs one frame (real time since the last
// frame); Application.RunFrame(float deltaTime) runs one frame of the given length in seconds
// (Time.realtimeSinceStartup then moves on by at least that much too).
// The start program and tests drive the game with it; Application.Quit() sends OnApplicationQuit.
//
// Messages are found by name on the script's class and its bases, any visibility, as Unity does:
// Awake and OnEnable run when a script is added to an active object or its object becomes active
// (Awake once, even if the script is disabled); Start runs once before the script's first Update;
// each frame runs FixedUpdate, Update, the Invokes and coroutines that are due, LateUpdate, the
// coroutines waiting for the end of the frame, then the Destroys of the frame; OnDisable when the
// script or its object is switched off; OnDestroy when an awoken script is destroyed. An exception
// in a message is logged and the frame goes on. Coroutines: yield null (next frame), WaitForSeconds
// (scaled time), WaitForEndOfFrame, a CustomYieldInstruction such as WWW (waits while it says so),
// a Coroutine (waits for it) and a nested IEnumerator (runs inside); deactivating the object stops
// them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        internal static readonly Stopwatch s_clock = Stopwatch.StartNew();
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        /// <summary>
        /// A fixed, internal value here; in Unity maximumDeltaTime is public and can be set.
        /// </summary>
        internal const float maximumDeltaTime = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        // Real time, moved on by a frame of a given length that is longer than the real time it took.
        internal static double s_offset;
        public static float realtimeSinceStartup { get { return (float)realtimeSinceStartupAsDouble; } }
        internal static double realtimeSinceStartupAsDouble { get { return s_clock.Elapsed.TotalSeconds + s_offset; } }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal bool m_done;
        internal int m_resumeFrame;        // yield null: not before this frame
        internal float m_resumeTime = -1f; // WaitForSeconds: not before this Time.time
        internal bool m_endOfFrame;
        internal Coroutine m_waitFor;
        internal Coroutine() { }
    }

    internal static class PlayerLoop
    {
        static readonly List<Behaviour> s_live = new List<Behaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
        static double s_lastFrame = -1;

        class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

        // ---------------- the frame ----------------
        internal static void RunFrame(float dt)
        {
            double elapsed = s_lastFrame < 0 ? 0 : Time.realtimeSinceStartupAsDouble - s_lastFrame;
            if (dt > elapsed) Time.s_offset += dt - elapsed;
            float unscaled = dt >= 0 ? dt : (float)elapsed;
            s_lastFrame = Time.realtimeSinceStartupAsDouble;
            Time.frameCount++;
            Time.unscaledDeltaTime = unscaled;
            Time.unscaledTime += unscaled;
            // The cap applies only to frames measured from real time: RunFrame(1f) at timeScale 1
            // gives deltaTime 1, while Unity would cap it at 0.3333333.
            Time.deltaTime = Math.Min(unscaled, dt >= 0 ? float.MaxValue : Time.maximumDeltaTime) * Time.timeScale;
            Time.time += Time.deltaTime;

            for (bool any = true; any;)
            {
                any = false;
                foreach (Behaviour b in s_live.ToArray())
                    if (b.m_onEnabled && !b.m_started) { b.m_started = true; any = true; Message(b, "Start", true); }
            }
            // FixedUpdate runs exactly once per frame here; Unity runs it zero or more times per
            // frame to keep a fixed timestep.
            Each("FixedUpdate");
            Each("Update");
            foreach (Invocation inv in s_invokes.ToArray())
            {
                if (!s_invokes.Contains(inv) || inv.at > Time.time) continue;
                if (inv.owner.m_destroyed) { s_invokes.Remove(inv); continue; }
                if (inv.repeat > 0) inv.at += inv.repeat; else s_invokes.Remove(inv);
                CallMethod(inv.owner, inv.method, null, out bool _);
            }
            foreach (Coroutine c in s_coroutines.ToArray())
                if (!c.m_done && !c.m_endOfFrame && Due(c)) Step(c);
            Each("LateUpdate");
            foreach (Coroutine c in s_coroutines.ToArray())
                if (!c.m_done && c.m_endOfFrame) { c.m_endOfFrame = false; Step(c); }
            s_coroutines.RemoveAll(c => c.m_done);
            foreach (var d in s_destroys.ToArray())
                if (d.Value <= Time.time) { s_destroys.Remove(d); DestroyNow(d.Key); }
        }

        static void Each(string message)
        {
            foreach (Behaviour b in s_live.ToArray())
                if (b.m_onEnabled && b.m_started) Message(b, message, false);
        }

        /// <summary>
        /// Only OnApplicationQuit is sent, and nothing is disabled or destroyed; when a Unity
        /// player quits it also sends OnDisable and OnDestroy.
        /// </summary>
        internal static void Quit()
        {
            foreach (GameObject go in GameObject.s_all.ToArray())
                foreach (Component c in go.m_components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_destroyed) Message(mb, "OnApplicationQuit", false);
        }

        // ---------------- messages ----------------
        static MethodInfo Find(Type type, string name, int args)
        {
            lock (s_methods)
            {
                if (s_methods.TryGetValue((type, name + args), out MethodInfo m)) return m;
                for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length == args && !mi.ContainsGenericParameters) { m = mi; break; }
                return s_methods[(type, name + args)] = m;
            }
        }

        internal static void CallAwake(ScriptableObject so) { Message(so, "Awake", false); Message(so, "OnEnable", false); }

        static void Message(Object b, string name, bool mayBeCoroutine)
        {
            MethodInfo m = Find(b.GetType(), name, 0);
            if (m == null) return;
            object r = Invoke(b, m, null);
            if (mayBeCoroutine && r is IEnumerator e && b is MonoBehaviour mb) StartCoroutine(mb, e);
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return null;
        }

        // Calls a method by name with no argument or with the one given; found tells if it exists.
        internal static object CallMethod(MonoBehaviour target, string name, object value, out bool found)
        {
            MethodInfo m = value != null ? Find(target.GetType(), name, 1) : null;
            if (m != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(value)) m = null;
            object[] args = m != null ? new[] { value } : null;
            if (m == null) m = Find(target.GetType(), name, 0);
            if (m == null && value == null) { m = Find(target.GetType(), name, 1); args = new object[] { null }; }
            found = m != null;
            return found ? Invoke(target, m, args) : null;
        }
        internal static bool SendTo(MonoBehaviour target, string name, object value)
        {
            CallMethod(target, name, value, out bool found);
            return found;
        }

        // ---------------- activation ----------------
        internal static void ComponentAdded(Component c)
        {
            if (c is Behaviour b && c.m_gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(Behaviour b)
        {
            if (b.m_destroyed) return;
            if (!b.m_awoken) { b.m_awoken = true; Message(b, "Awake", false); }
            if (b.m_enabled && !b.m_onEnabled && !b.m_destroyed && b.m_gameObject.activeInHierarchy)
            {
                b.m_onEnabled = true;
                if (!b.m_inLoop) { b.m_inLoop = true; s_live.Add(b); }
                Message(b, "OnEnable", false);
            }
        }

        static void Sleep(Behaviour b)
        {
            if (!b.m_onEnabled) return;
            b.m_onEnabled = false;
            Message(b, "OnDisable", false);
        }

        internal static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.m_components.ToArray())
                if (c is Behaviour b) Wake(b);
            foreach (Transform child in go.transform.m_children.ToArray())
                if (child.m_gameObject.m_activeSelf) Activate(child.m_gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Transform child in go.transform.m_children.ToArray()) Deactivate(child.m_gameObject);
            foreach (Component c in go.m_components.ToArray())
                if (c is Behaviour b)
                {
                    Sleep(b);
                    if (b is MonoBehaviour mb) StopCoroutines(mb, r => true);
                }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (ReferenceEquals(b.m_gameObject, null) || !b.m_gameObject.activeInHierarchy) return;
            if (b.m_enabled) Wake(b); else Sleep(b);
        }

        // ---------------- destroy ----------------
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                DestroyTree(go);
                go.transform.m_parent?.m_children.Remove(go.transform);
                go.transform.m_parent = null;
            }
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not permitted.");
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.m_gameObject.m_components.Remove(c);
            }
            else obj.m_destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray()) DestroyComponent(c);
            foreach (Transform child in go.transform.m_children.ToArray()) DestroyTree(child.m_gameObject);
            go.m_destroyed = true;
            GameObject.s_all.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c is Behaviour b)
            {
                Sleep(b);
                if (b is MonoBehaviour mb) { StopCoroutines(mb, r => true); CancelInvoke(mb, null); }
                if (b.m_awoken && !b.m_destroyed) Message(b, "OnDestroy", false);
                s_live.Remove(b);
            }
            c.m_destroyed = true;
        }

        // ---------------- coroutines ----------------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_owner = owner, m_routine = routine };
            c.m_stack.Push(routine);
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_coroutines)
                if (c.m_owner == (object)owner && which(c)) c.m_done = true;
        }

        static bool Due(Coroutine c)
        {
            if (c.m_waitFor != null) return c.m_waitFor.m_done;
            if (c.m_resumeTime >= 0) return Time.time >= c.m_resumeTime;
            return Time.frameCount >= c.m_resumeFrame;
        }

        static void Step(Coroutine c)
        {
            c.m_waitFor = null;
            c.m_resumeTime = -1f;
            while (!c.m_done)
            {
                if (c.m_owner.m_destroyed) { c.m_done = true; return; }
                IEnumerator top = c.m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.m_done = true; return; }
                if (c.m_done) return;
                if (!more)
                {
                    c.m_stack.Pop();
                    if (c.m_stack.Count == 0) c.m_done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { c.m_stack.Push(nested); continue; }
                if (y is Coroutine other) { if (other.m_done) continue; c.m_waitFor = other; return; }
                if (y is WaitForSeconds w) { c.m_resumeTime = Time.time + w.m_Seconds; return; }
                if (y is WaitForEndOfFrame) { c.m_endOfFrame = true; return; }
                if (y is AsyncOperation op && op.isDone) continue;
                c.m_resumeFrame = Time.frameCount + 1;
                return;
            }
        }

        // ---------------- Invoke ----------------
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_invokes.Exists(i => i.owner == (object)owner && (method == null || i.method == method));
        }
    }
}
