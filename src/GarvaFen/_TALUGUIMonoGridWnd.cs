using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// The mono of a grid window: the item template that is copied for the cells, the scrolled
    /// area that holds them and its mask, the space between items and the layout.
    /// </summary>
    public class _TALUGUIMonoGridWnd<T> : _AALBasicUIWndMono where T : _TALUGUIMonoGridItem
    {
        public T itemTemplate;
        public ScrollRect scrollRect;
        public RectTransform gridAreaUIObj;
        public RectTransform gridAreaMaskObj;
        public Vector2 spaceSize;
        /// <summary>
        /// Items a line at most; 0 fits as many as the area holds.
        /// </summary>
        public int perLineItemCount;
        public EUIGridWndLayoutStyle layoutStyle;
        /// <summary>
        /// Spreads the items of a line evenly over the area.
        /// </summary>
        public bool autoFixLine;
    }
}
