// Stand-in for Unity's UI (UnityEngine.UI): the base of every UI element that would be drawn. It
// holds its colour and material; nothing is drawn, so no mesh is built.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private static Material s_DefaultMaterial;
        private static readonly List<Graphic> s_ActiveGraphics = new List<Graphic>();

        private Color m_Color = Color.white;
        private Material m_Material;

        public static Material defaultGraphicMaterial
        {
            get
            {
                if (null == s_DefaultMaterial)
                {
                    s_DefaultMaterial = new Material(Shader.Find("UI/Default"));
                }
                return s_DefaultMaterial;
            }
        }

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color.Equals(value))
                {
                    return;
                }
                m_Color = value;
                SetVerticesDirty();
            }
        }

        /// <summary>The material set on this graphic, or the default UI material when none is.</summary>
        public virtual Material material
        {
            get { return null != m_Material ? m_Material : defaultGraphicMaterial; }
            set
            {
                if (m_Material == value)
                {
                    return;
                }
                m_Material = value;
                SetMaterialDirty();
            }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        /// <summary>The nearest canvas above this graphic, or null.</summary>
        public Canvas canvas
        {
            get { return GetComponentInParent<Canvas>(); }
        }

        /// <summary>The graphics that are active and enabled, the ones a pointer can be over.</summary>
        internal static List<Graphic> activeGraphics
        {
            get { return s_ActiveGraphics; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_ActiveGraphics.Add(this);
        }

        protected override void OnDisable()
        {
            s_ActiveGraphics.Remove(this);
            base.OnDisable();
        }

        // Unity rebuilds the mesh and material of a dirty graphic before it draws; nothing is drawn here.
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
