// Stand-in for Unity's UI (UnityEngine.UI): images. Each holds its sprite or texture; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        private Sprite m_Sprite;
        private float m_FillAmount = 1;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set
            {
                if (m_Sprite == value)
                {
                    return;
                }
                m_Sprite = value;
                SetVerticesDirty();
            }
        }

        /// <summary>How much of the image is shown, 0 to 1.</summary>
        public float fillAmount
        {
            get { return m_FillAmount; }
            set
            {
                float clamped = Mathf.Clamp01(value);
                if (m_FillAmount == clamped)
                {
                    return;
                }
                m_FillAmount = clamped;
                SetVerticesDirty();
            }
        }
    }

    public class RawImage : MaskableGraphic
    {
        private Texture m_Texture;
        private Rect m_UVRect = new Rect(0, 0, 1, 1);

        public Texture texture
        {
            get { return m_Texture; }
            set
            {
                if (m_Texture == value)
                {
                    return;
                }
                m_Texture = value;
                SetVerticesDirty();
                SetMaterialDirty();
            }
        }

        /// <summary>The part of the texture that is shown, in texture coordinates.</summary>
        public Rect uvRect
        {
            get { return m_UVRect; }
            set
            {
                if (m_UVRect.Equals(value))
                {
                    return;
                }
                m_UVRect = value;
                SetVerticesDirty();
            }
        }
    }
}
