// Stand-in for Unity's UI (UnityEngine.UI): a scroll view. It holds which ways it scrolls and its
// scroll position on each axis, 0 to 1 (0 left or bottom, 1 right or top); nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public bool horizontal = true;
        public bool vertical = true;

        private float m_HorizontalNormalizedPosition;
        private float m_VerticalNormalizedPosition = 1;

        public float horizontalNormalizedPosition
        {
            get { return m_HorizontalNormalizedPosition; }
            set { m_HorizontalNormalizedPosition = Mathf.Clamp01(value); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_VerticalNormalizedPosition; }
            set { m_VerticalNormalizedPosition = Mathf.Clamp01(value); }
        }

        /// <summary>A drag of the content ended.</summary>
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }
}
