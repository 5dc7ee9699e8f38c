// Stand-in for Unity's UI (UnityEngine.UI): the vertices of a UI element's mesh, as a mesh effect
// (BaseMeshEffect) reads and rewrites them. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        private readonly List<UIVertex> m_Vertices = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();

        public void Clear()
        {
            m_Vertices.Clear();
            m_Indices.Clear();
        }

        /// <summary>Fills stream with the mesh as a triangle list: three vertices a triangle.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int index in m_Indices)
            {
                stream.Add(m_Vertices[index]);
            }
        }

        /// <summary>Adds a triangle list: every three vertices make one triangle.</summary>
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = m_Vertices.Count;
            m_Vertices.AddRange(verts);
            for (int i = 0; i + 2 < verts.Count; i += 3)
            {
                m_Indices.Add(start + i);
                m_Indices.Add(start + i + 1);
                m_Indices.Add(start + i + 2);
            }
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }
}
