// Stand-in for the Unity engine's Android bridge (AndroidJavaClass, AndroidJavaObject). There is no
// Java here: each call is handed on to the .NET stand-in of the Java class, the type whose full name
// is the Java class name (e.g. com.unity3d.player.UnityPlayer), found in the loaded assemblies or in
// a *.dll beside the program. GetStatic/SetStatic reach its static fields and properties, Get/Set
// the instance ones; Call/CallStatic call its public methods by reflection. A value asked for as an
// AndroidJavaObject comes back wrapped in one.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly Type m_type;
        internal readonly object m_instance;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_type = FindType(className);
            m_instance = Activator.CreateInstance(m_type, Unwrap(args));
        }
        internal AndroidJavaObject(Type type, object instance) { m_type = type; m_instance = instance; }

        internal static Type FindType(string className)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className, false);
                if (t != null) return t;
            }
            foreach (string dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                Assembly a;
                try { a = Assembly.LoadFrom(dll); } catch (BadImageFormatException) { continue; }
                Type t = a.GetType(className, false);
                if (t != null) return t;
            }
            // Throws a plain Exception here, where Unity throws AndroidJavaException when the Java
            // class is missing.
            throw new Exception("java.lang.ClassNotFoundException: " + className);
        }

        static object[] Unwrap(object[] args)
        {
            if (args == null) return new object[0];
            var r = (object[])args.Clone();
            for (int i = 0; i < r.Length; i++) if (r[i] is AndroidJavaObject o) r[i] = o.m_instance;
            return r;
        }

        static T Wrap<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return value == null ? default : (T)(object)new AndroidJavaObject(value.GetType(), value);
            if (value == null) return default;
            return value is T t ? t : (T)Convert.ChangeType(value, typeof(T));
        }

        object Invoke(string methodName, object[] args, bool isStatic)
        {
            object[] a = Unwrap(args);
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            // Picks the first public method with this name and argument count, ignoring argument
            // types; Unity matches the Java method by its full signature, built from the
            // arguments.
            foreach (MethodInfo m in m_type.GetMethods(flags))
                if (m.Name == methodName && m.GetParameters().Length == a.Length)
                    return m.Invoke(isStatic ? null : m_instance, a);
            throw new Exception("java.lang.NoSuchMethodError: no method " + methodName + " in " + m_type.FullName);
        }

        object Field(string name, bool isStatic)
        {
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            object target = isStatic ? null : m_instance;
            FieldInfo f = m_type.GetField(name, flags);
            if (f != null) return f.GetValue(target);
            PropertyInfo p = m_type.GetProperty(name, flags);
            if (p != null) return p.GetValue(target);
            throw new Exception("java.lang.NoSuchFieldError: no field " + name + " in " + m_type.FullName);
        }

        void SetField(string name, object value, bool isStatic)
        {
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            object target = isStatic ? null : m_instance;
            if (value is AndroidJavaObject o) value = o.m_instance;
            FieldInfo f = m_type.GetField(name, flags);
            if (f != null) { f.SetValue(target, value); return; }
            PropertyInfo p = m_type.GetProperty(name, flags);
            if (p != null) { p.SetValue(target, value); return; }
            throw new Exception("java.lang.NoSuchFieldError: no field " + name + " in " + m_type.FullName);
        }

        public void Call(string methodName, params object[] args) { Invoke(methodName, args, false); }
        public T Call<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args, false)); }
        public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args, true); }
        public T CallStatic<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args, true)); }
        public T Get<T>(string fieldName) { return Wrap<T>(Field(fieldName, false)); }
        public void Set<T>(string fieldName, T val) { SetField(fieldName, val, false); }
        public T GetStatic<T>(string fieldName) { return Wrap<T>(Field(fieldName, true)); }
        public void SetStatic<T>(string fieldName, T val) { SetField(fieldName, val, true); }
        /// <summary>
        /// Releases nothing in this stub; in Unity, Dispose frees the underlying Java object
        /// reference.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindType(className), null) { }
    }
}
