// Stand-in for the Unity engine's renderer, physics, audio and animation: these types keep the
// properties that the code sets and reads, and draw, sound and simulate nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, ETC_RGB4 = 34 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
    public enum RenderTextureReadWrite { Default, Linear, sRGB }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
    }

    public class Texture2D : Texture
    {
        Color[] m_pixels;
        public Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
        }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height, format, mipmap) { }
        public TextureFormat format { get; private set; }
        public static Texture2D whiteTexture { get { return new Texture2D(4, 4) { name = "white" }; } }
        public static Texture2D blackTexture { get { return new Texture2D(4, 4) { name = "black" }; } }
        Color[] Pixels { get { return m_pixels ?? (m_pixels = new Color[Math.Max(0, width * height)]); } }
        public Color GetPixel(int x, int y) { return Pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) Pixels[y * width + x] = color; }
        public Color[] GetPixels() { return (Color[])Pixels.Clone(); }
        public void SetPixels(Color[] colors) { m_pixels = (Color[])colors.Clone(); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int width, int height) { this.width = width; this.height = height; m_pixels = null; return true; }
        public void ReadPixels(Rect source, int destX, int destY) { }
        // The image is not decoded: the texture keeps its size and takes the PNG's size when it has one.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length == 0) return false;
            if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                m_pixels = null;
            }
            return true;
        }
        public byte[] EncodeToPNG() { return new byte[0]; }
        public byte[] EncodeToJPG() { return new byte[0]; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default,
            RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1) { return new RenderTexture(width, height, depthBuffer, format) { antiAliasing = antiAliasing }; }
        public int antiAliasing { get; set; } = 1;
        public static void ReleaseTemporary(RenderTexture temp) { }
        public bool Create() { return true; }
        public void Release() { }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }
        public Rect textureRect { get { return rect; } }
        public Sprite() { texture = new Texture2D(2, 2); rect = new Rect(0, 0, 2, 2); pivot = new Vector2(1, 1); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture?.name ?? "" };
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { if (!s_ids.TryGetValue(name, out int id)) s_ids[name] = id = s_ids.Count + 1; return id; }
        public static void WarmupAllShaders() { }
        public int renderQueue { get; set; } = 2000;
        public bool isSupported { get { return true; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; foreach (var p in source.m_props) m_props[p.Key] = p.Value; name = source.name; }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return Get("_MainTex_ST", Vector2.one); } set { m_props["_MainTex_ST"] = value; } }
        T Get<T>(string name, T dflt) { return m_props.TryGetValue(name, out object v) && v is T t ? t : dflt; }
        public bool HasProperty(string name) { return m_props.ContainsKey(name); }
        public void SetFloat(string name, float value) { m_props[name] = value; }
        public float GetFloat(string name) { return Get(name, 0f); }
        public void SetInt(string name, int value) { m_props[name] = (float)value; }
        public int GetInt(string name) { return (int)Get(name, 0f); }
        public void SetColor(string name, Color value) { m_props[name] = value; }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public void SetVector(string name, Vector4 value) { m_props[name] = value; }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
        public void SetTexture(string name, Texture value) { m_props[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public void SetTextureOffset(string name, Vector2 value) { m_props[name + "_Offset"] = value; }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_Offset", Vector2.zero); }
        public void EnableKeyword(string keyword) { m_props["#" + keyword] = true; }
        public void DisableKeyword(string keyword) { m_props.Remove("#" + keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_props.ContainsKey("#" + keyword); }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds { get; set; }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; normals = new Vector3[0]; }
        public void RecalculateNormals() { }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            bounds = b;
        }
    }
    public sealed class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get { return m_mesh ?? (m_mesh = sharedMesh ?? new Mesh()); } set { m_mesh = value; } }
    }

    public class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        public bool enabled { get; set; } = true;
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public bool receiveShadows { get; set; } = true;
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Material[] sharedMaterials { get { return m_materials; } set { m_materials = value ?? new Material[0]; } }
        public Material[] materials { get { return m_materials; } set { m_materials = value ?? new Material[0]; } }
        public Material sharedMaterial { get { return m_materials.Length > 0 ? m_materials[0] : null; } set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; } }
        public Material material
        {
            get { if (m_materials.Length == 0) sharedMaterial = new Material(Shader.Find("Standard")); return m_materials[0]; }
            set { sharedMaterial = value; }
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
    }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Vector2 size { get; set; }
    }
    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_positions = new Vector3[0];
        public int positionCount { get { return m_positions.Length; } set { Array.Resize(ref m_positions, value); } }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }
        public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }
        public Vector3 GetPosition(int index) { return m_positions[index]; }
        public void SetPositions(Vector3[] positions) { m_positions = (Vector3[])positions.Clone(); }
        public void SetVertexCount(int count) { positionCount = count; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }
    public sealed class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public bool emitting { get; set; } = true;
        public void Clear() { }
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    // A camera that draws nothing; it maps points with its transform, as a perspective or
    // orthographic camera over the whole Screen does.
    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.s_all)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent(typeof(Camera), false) is Camera c && c.enabled) return c;
                return null;
            }
        }
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return Array.ConvertAll(FindObjectsOfType(typeof(Camera)), o => (Camera)o); } }
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = Color.black;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public float aspect { get { return (float)Screen.width / Screen.height; } set { } }
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public void Render() { }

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
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 s = WorldToScreenPoint(position);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position) { return ScreenToWorldPoint(new Vector3(position.x * Screen.width, position.y * Screen.height, position.z)); }
        public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
        public Ray ScreenPointToRay(Vector3 position)
        {
            if (orthographic) return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, far - transform.position);
        }
    }

    public enum LightType { Spot, Directional, Point }
    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
    }

    // ---------------- physics: colliders that rays hit ----------------
    public struct LayerMask
    {
        int m_Mask;
        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int mask) { return new LayerMask { m_Mask = mask }; }
        public static int NameToLayer(string layerName) { return layerName == "Default" ? 0 : layerName == "UI" ? 5 : -1; }
        public static string LayerToName(int layer) { return layer == 0 ? "Default" : layer == 5 ? "UI" : ""; }
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider?.transform; } }
        public Rigidbody rigidbody { get { return collider?.GetComponent<Rigidbody>(); } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return WorldBox(); } }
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
            hitInfo = new RaycastHit { point = ray.GetPoint(tmin), distance = tmin, collider = this, normal = -d };
            return true;
        }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds WorldBox()
        {
            Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
            Vector3 e = size * 0.5f;
            for (int i = 0; i < 8; i++)
                b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
            return b;
        }
    }
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override Bounds WorldBox() { float r = radius * Mathf.Max(transform.lossyScale.x, Mathf.Max(transform.lossyScale.y, transform.lossyScale.z)); return new Bounds(transform.TransformPoint(center), Vector3.one * 2f * r); }
    }
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
    }
    public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } }
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
    }

    // Rays hit the enabled colliders of the active objects (as boxes around them).
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool Raycast(Ray ray) { return Raycast(ray, out RaycastHit _, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, float maxDistance) { return Raycast(ray, out RaycastHit _, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return Raycast(new Ray(origin, direction), out RaycastHit _, maxDistance, layerMask); }
        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (GameObject go in GameObject.s_all.ToArray())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                    if (c.enabled && c.Raycast(ray, out RaycastHit h, maxDistance)) hits.Add(h);
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
    }

    // ---------------- animation ----------------
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
    }

    public sealed class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; }
        public AnimationClip clip { get; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float weight { get; set; } = 1f;
        public float length { get { return clip.length; } }
        public float normalizedTime { get { return length > 0 ? time / length : 0f; } set { time = value * length; } }
        public WrapMode wrapMode { get; set; }
    }

    // Legacy animation: keeps its clips and which one plays; a clip stops after its length unless it loops.
    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_states = new List<AnimationState>();
        float m_startTime;
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public AnimationState this[string name] { get { return State(name); } }
        AnimationState State(string name)
        {
            AnimationState s = m_states.Find(x => x.name == name);
            if (s == null) m_states.Add(s = new AnimationState(new AnimationClip { name = name }, name));
            return s;
        }
        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_states)
                    if (s.enabled && (s.wrapMode == WrapMode.Loop || wrapMode == WrapMode.Loop || Time.time - m_startTime < s.length / Mathf.Max(Mathf.Abs(s.speed), 1E-6f))) return true;
                return false;
            }
        }
        public bool IsPlaying(string name) { AnimationState s = m_states.Find(x => x.name == name); return s != null && s.enabled && isPlaying; }
        public bool Play() { return clip != null ? Play(clip.name) : m_states.Count > 0 && Play(m_states[0].name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            foreach (AnimationState s in m_states) s.enabled = false;
            AnimationState st = State(animation);
            st.enabled = true; st.time = 0f;
            m_startTime = Time.time;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop() { foreach (AnimationState s in m_states) s.enabled = false; }
        public void Stop(string name) { AnimationState s = m_states.Find(x => x.name == name); if (s != null) s.enabled = false; }
        public void Rewind() { foreach (AnimationState s in m_states) s.time = 0f; m_startTime = Time.time; }
        public void Sample() { }
        public void AddClip(AnimationClip clip, string newName) { State(newName); }
        public AnimationClip GetClip(string name) { return m_states.Find(x => x.name == name)?.clip; }
        public int GetClipCount() { return m_states.Count; }
        public IEnumerator GetEnumerator() { return m_states.GetEnumerator(); }
    }

    public class RuntimeAnimatorController : Object { public AnimationClip[] animationClips { get; set; } = new AnimationClip[0]; }
    public class Avatar : Object { }
    public struct AnimatorStateInfo
    {
        internal int m_hash; internal float m_time;
        public float normalizedTime { get { return m_time; } }
        public float length { get { return 1f; } }
        public int shortNameHash { get { return m_hash; } }
        public int fullPathHash { get { return m_hash; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == m_hash; }
    }

    // Keeps its parameters and the state that Play last entered.
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_params = new Dictionary<int, object>();
        int m_state; float m_stateStart;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public static int StringToHash(string name) { unchecked { int h = 0; foreach (char c in name ?? "") h = h * 31 + c; return h; } }
        public void SetTrigger(string name) { m_params[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_params[id] = true; }
        public void ResetTrigger(string name) { m_params.Remove(StringToHash(name)); }
        public void SetBool(string name, bool value) { m_params[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_params[id] = value; }
        public bool GetBool(string name) { return m_params.TryGetValue(StringToHash(name), out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { m_params[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_params[id] = value; }
        public int GetInteger(string name) { return m_params.TryGetValue(StringToHash(name), out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { m_params[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_params[id] = value; }
        public float GetFloat(string name) { return m_params.TryGetValue(StringToHash(name), out object v) && v is float f ? f : 0f; }
        public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f) { m_state = stateNameHash; m_stateStart = Time.time - normalizedTime; }
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void Rebind() { m_params.Clear(); }
        public void Update(float deltaTime) { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { m_hash = m_state, m_time = (Time.time - m_stateStart) * speed }; }
    }

    public sealed class ParticleSystem : Component
    {
        bool m_playing;
        public bool isPlaying { get { return m_playing; } }
        public bool isStopped { get { return !m_playing; } }
        public bool loop { get; set; }
        public float duration { get; set; } = 5f;
        public float playbackSpeed { get; set; } = 1f;
        public int particleCount { get { return 0; } }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { m_playing = true; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.m_playing = true; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { m_playing = false; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.m_playing = false; }
        public void Pause() { m_playing = false; }
        public void Clear() { }
        public void Simulate(float t) { }
    }

    // ---------------- audio ----------------
    public sealed class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = (float)lengthSamples / frequency };
        }
    }
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
    // Plays nothing: a clip "plays" for its length unless it loops.
    public sealed class AudioSource : Behaviour
    {
        float m_start = float.NegativeInfinity;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get { return isPlaying ? Time.unscaledTime - m_start : 0f; } set { m_start = Time.unscaledTime - value; } }
        public bool isPlaying { get { return clip != null && (loop || Time.unscaledTime - m_start < clip.length); } }
        public void Play() { m_start = Time.unscaledTime; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { m_start = Time.unscaledTime + delay; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_start = float.NegativeInfinity; }
        public void Pause() { m_start = float.NegativeInfinity; }
        public void UnPause() { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }
}
