// Stand-in for Unity's UI vertex (UnityEngine.UIVertex): one vertex of a UI mesh. Nothing is drawn.
namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }
}
