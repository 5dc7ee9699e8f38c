// Stand-in for the Unity engine: UnityEngine.SceneManagement. Engine scenes are not here: loading a
// scene makes an empty scene of that name at once (a Single load first destroys every object that
// is not kept by DontDestroyOnLoad, as Unity does).
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal int m_handle;
        public string name { get { return SceneManager.s_scenes.TryGetValue(m_handle, out string n) ? n : null; } }
        public bool isLoaded { get { return SceneManager.s_scenes.ContainsKey(m_handle); } }
        public bool IsValid() { return m_handle != 0; }
        public static bool operator ==(Scene a, Scene b) { return a.m_handle == b.m_handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_handle != b.m_handle; }
        public override bool Equals(object o) { return o is Scene s && s.m_handle == m_handle; }
        public override int GetHashCode() { return m_handle; }
    }

    public static class SceneManager
    {
        internal static readonly Dictionary<int, string> s_scenes = new Dictionary<int, string> { { 1, "Main" } };
        static int s_next = 1, s_active = 1;

        public static Scene GetSceneByName(string name)
        {
            foreach (var s in s_scenes) if (s.Value == name) return new Scene { m_handle = s.Key };
            return new Scene();
        }
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in GameObject.s_all.ToArray())
                    if (go.transform.parent == null && !go.m_dontDestroy && !go.m_isAsset) Object.Destroy(go);
                s_scenes.Clear();
            }
            s_scenes[++s_next] = sceneName;
            if (mode == LoadSceneMode.Single) s_active = s_next;
        }
        /// <summary>
        /// Loads and names the scene at once, then returns a fresh AsyncOperation, unlike Unity,
        /// where an asynchronous load finishes on a later frame.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { LoadScene(sceneName, mode); return new AsyncOperation(); }
        /// <summary>
        /// Only forgets the scene's handle and returns at once, while Unity also destroys the
        /// objects of the unloaded scene.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(Scene scene) { s_scenes.Remove(scene.m_handle); return new AsyncOperation(); }
    }
}
