namespace GarvaFen {
    using UnityEngine;
    using System.Collections.Generic;

    /// <summary>
    /// Base component that the sub-window wrappers require for their window type.
    /// </summary>
    public abstract class _AALBasicUIWndMono : MonoBehaviour {
        public List<UnityEngine.UI.GraphicRaycaster> uiGraphicRaycasterList;
    }
}
