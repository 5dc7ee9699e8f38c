// Stand-in for Unity's event system (UnityEngine.EventSystems): the scene's EventSystem component.
// There is no input module: events are delivered with ExecuteEvents.
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        /// <summary>
        /// Whether the mouse (Input.mousePosition) is over an active UI graphic whose canvas casts
        /// rays, that is, has an enabled GraphicRaycaster.
        /// </summary>
        public bool IsPointerOverGameObject()
        {
            Vector2 pointer = Input.mousePosition;
            foreach (Graphic graphic in Graphic.activeGraphics)
            {
                Canvas canvas = graphic.canvas;
                RectTransform rect = graphic.rectTransform;
                GraphicRaycaster raycaster;
                if (null != canvas && canvas.TryGetComponent(out raycaster) && raycaster.isActiveAndEnabled && null != rect
                    && RectTransformUtility.RectangleContainsScreenPoint(rect, pointer, canvas.worldCamera))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (null == current)
            {
                current = this;
            }
        }

        protected override void OnDisable()
        {
            if (current == this)
            {
                current = null;
            }
            base.OnDisable();
        }
    }
}
