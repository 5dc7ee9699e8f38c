// Stand-in for the Unity engine's renderer, physics, audio and animation: these types keep the
// properties that the code sets and reads, and draw, sound and simulate nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureWrapMode { Repeat, Clamp }
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }
    public enum RenderTextureFormat { Default = 7 }
    public enum RenderTextureReadWrite { Default }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
        }
        public TextureFormat format { get; private set; }
        public void SetPixel(int x, int y, Color color) { }
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite, int antiAliasing)
        {
            return new RenderTexture { width = width, height = height };
        }
    }

    public sealed class Sprite : Object { }

    public class Shader : Object
    {
        /// <summary>
        /// Every name gives a new Shader here, never null; Unity returns null for a shader that it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static void WarmupAllShaders() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public void SetFloat(string name, float value) { m_props[name] = value; }
        public void SetTexture(string name, Texture value) { m_props[name] = value; }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public sealed class MeshFilter : Component { }

    public class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public Material[] materials { get { return m_materials; } set { m_materials = value ?? new Material[0]; } }
        public Material sharedMaterial { get { return m_materials.Length > 0 ? m_materials[0] : null; } set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; } }
        public Material material
        {
            // Gives the shared material itself, creating a Standard one only when there is none;
            // Unity makes each renderer its own copy of the shared material on first access.
            get { if (m_materials.Length == 0) sharedMaterial = new Material(Shader.Find("Standard")); return m_materials[0]; }
            set { sharedMaterial = value; }
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }
    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_positions = new Vector3[0];
        public int positionCount { get { return m_positions.Length; } set { Array.Resize(ref m_positions, value); } }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }
    }
    public sealed class TrailRenderer : Renderer
    {
        public void Clear() { }
    }

    // A camera that draws nothing; it maps points with its transform, as a perspective or
    // orthographic camera over the whole Screen does.
    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

        float HalfHeightAt(float distance) { return orthographic ? orthographicSize : distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            float z = local.z, h = HalfHeightAt(Mathf.Abs(z) < 1E-6f ? 1E-6f : z);
            float ppu = Screen.height / (2f * h);
            return new Vector3(Screen.width / 2f + local.x * ppu, Screen.height / 2f + local.y * ppu, z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float z = position.z, h = HalfHeightAt(z);
            float upp = 2f * h / Screen.height;
            return transform.TransformPoint(new Vector3((position.x - Screen.width / 2f) * upp, (position.y - Screen.height / 2f) * upp, z));
        }
        public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
        public Ray ScreenPointToRay(Vector3 position)
        {
            if (orthographic) return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, far - transform.position);
        }
    }

    // ---------------- physics: colliders that rays hit ----------------
    public struct LayerMask
    {
        int m_Mask;
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int mask) { return new LayerMask { m_Mask = mask }; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider?.transform; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        internal virtual Bounds WorldBox() { return new Bounds(transform.position, Vector3.zero); }
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Bounds b = WorldBox();
            Vector3 min = b.min, max = b.max, o = ray.origin, d = ray.direction;
            float tmin = 0f, tmax = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1E-8f) { if (o[i] < min[i] || o[i] > max[i]) return false; continue; }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                tmin = Mathf.Max(tmin, t1); tmax = Mathf.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            // A ray that starts inside the box hits it at distance 0 here; in Unity a ray that
            // starts inside a collider does not detect it.
            hitInfo = new RaycastHit { point = ray.GetPoint(tmin), distance = tmin, collider = this };
            return true;
        }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        /// <summary>
        /// Encloses the transformed corners in an axis-aligned box, so a rotated collider is hit
        /// over a larger region than Unity's exact box.
        /// </summary>
        internal override Bounds WorldBox()
        {
            Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
            Vector3 e = size * 0.5f;
            for (int i = 0; i < 8; i++)
                b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
            return b;
        }
    }
    // Rays hit the enabled colliders of the active objects (as boxes around them).
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (GameObject go in GameObject.s_all.ToArray())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider c in go.GetComponents(typeof(Collider), false))
                    if (c.enabled && c.Raycast(ray, out RaycastHit h, maxDistance)) hits.Add(h);
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }
    }

    // ---------------- animation ----------------
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
    }

    // Legacy animation: knows which clip plays since when; a clip plays for its length.
    public sealed class Animation : Behaviour
    {
        readonly List<AnimationClip> m_clips = new List<AnimationClip>();
        AnimationClip m_playing;
        float m_startTime;
        public AnimationClip clip { get; set; }
        AnimationClip Clip(string name)
        {
            AnimationClip c = m_clips.Find(x => x.name == name);
            if (c == null) m_clips.Add(c = new AnimationClip { name = name });
            return c;
        }
        public bool isPlaying { get { return m_playing != null && Time.time - m_startTime < m_playing.length; } }
        public bool IsPlaying(string name) { return isPlaying && m_playing.name == name; }
        public bool Play() { return Play(clip != null ? clip.name : m_clips.Count > 0 ? m_clips[0].name : "", PlayMode.StopSameLayer); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            // Any name plays here, adding an empty one-second clip when needed, and the mode is
            // ignored; Unity returns false when there is no clip of that name.
            m_playing = Clip(animation);
            m_startTime = Time.time;
            return true;
        }
        public void Stop() { m_playing = null; }
        public AnimationClip GetClip(string name) { return m_clips.Find(x => x.name == name); }
    }

    // Keeps its parameters and the state that Play last entered.
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
        public float speed { get; set; } = 1f;
        public string state { get; private set; }
        public void SetTrigger(string name) { m_params[name] = true; }
        public void ResetTrigger(string name) { m_params.Remove(name); }
        public void SetBool(string name, bool value) { m_params[name] = value; }
        public void SetInteger(string name, int value) { m_params[name] = value; }
        public void SetFloat(string name, float value) { m_params[name] = value; }
        public void Play(string stateName) { state = stateName; }
        /// <summary>
        /// Does nothing here; in Unity it advances the animator by deltaTime.
        /// </summary>
        public void Update(float deltaTime) { }
    }

    // ---------------- audio ----------------
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
    // Plays nothing: it knows whether Play was called since the last Stop.
    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Stays true until Stop here; in Unity isPlaying turns false when a clip that does not
        /// loop ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
