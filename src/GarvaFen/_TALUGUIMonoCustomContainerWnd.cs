using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// The mono of a container window whose items come from templates its window gives.
    /// </summary>
    public class _TALUGUIMonoCustomContainerWnd : _AALBasicUIWndMono
    {
        public LayoutGroup itemContainer;
        public ScrollRect scrollRect;
    }
}
