// Stand-in for Unity's UI canvas (UnityEngine.Canvas, UnityEngine.CanvasGroup,
// UnityEngine.UI.GraphicRaycaster): they hold their settings; nothing is drawn and no ray is cast.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        /// <summary>The camera that the canvas is seen through; null for a screen overlay canvas.</summary>
        public Camera worldCamera { get; set; }

        /// <summary>How much bigger the canvas is drawn than its own units (set by whoever scales it).</summary>
        public float scaleFactor { get; set; } = 1;

        /// <summary>The part of the screen, in pixels, that the canvas covers: its camera's, or the whole screen.</summary>
        public Rect pixelRect
        {
            get
            {
                Rect viewport = null == worldCamera ? new Rect(0, 0, 1, 1) : worldCamera.rect;
                return new Rect(viewport.x * Screen.width, viewport.y * Screen.height, viewport.width * Screen.width, viewport.height * Screen.height);
            }
        }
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
