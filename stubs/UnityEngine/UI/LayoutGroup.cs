// Stand-in for Unity's UI (UnityEngine.UI): layout groups. Nothing is drawn, and children are not
// moved; a group works out its preferred size from its active children, which the game's
// containers use to size themselves to their items.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour
    {
        public abstract float preferredWidth { get; }
        public abstract float preferredHeight { get; }

        protected RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        /// <summary>A child's size on an axis (0 x, 1 y): its LayoutElement's preferred size if set, else its rect's.</summary>
        protected static float _childSize(RectTransform child, int axis)
        {
            LayoutElement element;
            float preferred = !child.TryGetComponent(out element) ? -1 : (0 == axis ? element.preferredWidth : element.preferredHeight);
            if (preferred >= 0)
            {
                return preferred;
            }
            return 0 == axis ? child.rect.width : child.rect.height;
        }

        protected List<RectTransform> rectChildren
        {
            get
            {
                List<RectTransform> children = new List<RectTransform>();
                for (int i = 0; i < transform.childCount; i++)
                {
                    RectTransform child = transform.GetChild(i) as RectTransform;
                    if (null != child && child.gameObject.activeInHierarchy)
                    {
                        children.Add(child);
                    }
                }
                return children;
            }
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing;

        /// <summary>Sum of the children's sizes along the axis (0 x, 1 y) plus spacing; the largest across it.</summary>
        protected float _preferredSize(int axis, bool alongAxis)
        {
            List<RectTransform> children = rectChildren;
            float size = 0;
            foreach (RectTransform child in children)
            {
                float childSize = _childSize(child, axis);
                size = alongAxis ? size + childSize : Mathf.Max(size, childSize);
            }
            if (alongAxis && children.Count > 1)
            {
                size += spacing * (children.Count - 1);
            }
            return size;
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override float preferredWidth { get { return _preferredSize(0, true); } }
        public override float preferredHeight { get { return _preferredSize(1, false); } }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override float preferredWidth { get { return _preferredSize(0, false); } }
        public override float preferredHeight { get { return _preferredSize(1, true); } }
    }

    /// <summary>
    /// Cells of cellSize, spacing apart. Its preferred width holds as many columns as the cells need
    /// when as many rows as fit in its height are filled; its preferred height the other way round.
    /// </summary>
    public class GridLayoutGroup : LayoutGroup
    {
        public enum Axis { Horizontal = 0, Vertical = 1 }

        public Vector2 cellSize = new Vector2(100, 100);
        public Vector2 spacing;
        public Axis startAxis;

        public override float preferredWidth
        {
            get { return _preferredSize(cellSize.x, spacing.x, cellSize.y, spacing.y, rectTransform.rect.height); }
        }

        public override float preferredHeight
        {
            get { return _preferredSize(cellSize.y, spacing.y, cellSize.x, spacing.x, rectTransform.rect.width); }
        }

        private float _preferredSize(float cell, float gap, float crossCell, float crossGap, float crossSpace)
        {
            int count = rectChildren.Count;
            if (0 == count)
            {
                return 0;
            }
            int perLine = Mathf.Max(1, Mathf.FloorToInt((crossSpace + crossGap) / (crossCell + crossGap)));
            int lines = Mathf.CeilToInt(count / (float)perLine);
            return lines * cell + (lines - 1) * gap;
        }
    }

    /// <summary>Sizes that a child asks of the layout group above it; -1 leaves a size unset.</summary>
    public class LayoutElement : UIBehaviour
    {
        public float preferredWidth = -1;
        public float preferredHeight = -1;
    }
}
