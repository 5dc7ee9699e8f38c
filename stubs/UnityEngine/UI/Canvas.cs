// Stand-in for Unity's UI canvas (UnityEngine.Canvas, UnityEngine.CanvasGroup,
// UnityEngine.UI.GraphicRaycaster): they hold their settings; nothing is drawn and no ray is cast.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        /// <summary>The camera that the canvas is seen through; null for a screen overlay canvas.</summary>
        public Camera worldCamera { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class GraphicRaycaster : EventSystems.UIBehaviour
    {
    }
}
