using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// The mono of a container window: the item template copied for each item and the layout
    /// group that holds the copies.
    /// </summary>
    public class _TALUGUIMonoContainerWnd<T> : _AALBasicUIWndMono where T : _AALBasicUIWndMono
    {
        public T itemTemplate;
        public LayoutGroup itemContainer;
        public ScrollRect scrollRect;
    }
}
