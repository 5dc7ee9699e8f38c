using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace GarvaFen
{
    /// <summary>
    /// Hands the drag and pointer events of its game object, with the pointer's screen position,
    /// to the delegates that ALUGUICommon combines with it.
    /// </summary>
    public class ALUGUIPointerListener : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler,
        IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public Action<Vector2> onBeginDrag;
        public Action<Vector2> onDrag;
        public Action<Vector2> onEndDrag;
        public Action<Vector2> onPointerDown;
        public Action<Vector2> onPointerUp;
        public Action<Vector2> onPointerEnter;
        public Action<Vector2> onPointerExit;

        /// <summary>
        /// The listener of _go, added at the first call; null for no game object.
        /// </summary>
        public static ALUGUIPointerListener Get(GameObject _go)
        {
            if (null == _go)
            {
                return null;
            }
            ALUGUIPointerListener listener = _go.GetComponent<ALUGUIPointerListener>();
            if (null == listener)
            {
                listener = _go.AddComponent<ALUGUIPointerListener>();
            }
            return listener;
        }

        private static void _call(Action<Vector2> _delegate, PointerEventData _eventData)
        {
            if (null != _delegate)
            {
                _delegate(_eventData.position);
            }
        }

        public void OnBeginDrag(PointerEventData eventData) { _call(onBeginDrag, eventData); }
        public void OnDrag(PointerEventData eventData) { _call(onDrag, eventData); }
        public void OnEndDrag(PointerEventData eventData) { _call(onEndDrag, eventData); }
        public void OnPointerDown(PointerEventData eventData) { _call(onPointerDown, eventData); }
        public void OnPointerUp(PointerEventData eventData) { _call(onPointerUp, eventData); }
        public void OnPointerEnter(PointerEventData eventData) { _call(onPointerEnter, eventData); }
        public void OnPointerExit(PointerEventData eventData) { _call(onPointerExit, eventData); }
    }
}
