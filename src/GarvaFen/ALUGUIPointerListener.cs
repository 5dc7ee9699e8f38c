using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace GarvaFen
{
    /// <summary>
    /// Hands the pointer events of its game object, with the pointer's screen position, to the
    /// delegates that ALUGUICommon combines with it. As on a touch screen, the pointer enters with
    /// its press and exits with its release; a pressed pointer that moves drags: the drag begins
    /// at the first move, goes on each frame it moves and ends with the release.
    /// </summary>
    public class ALUGUIPointerListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public Action<Vector2> onBeginDrag;
        public Action<Vector2> onDrag;
        public Action<Vector2> onEndDrag;
        public Action<Vector2> onPointerDown;
        public Action<Vector2> onPointerUp;
        public Action<Vector2> onPointerEnter;
        public Action<Vector2> onPointerExit;

        private bool _m_bIsPressed = false;
        private bool _m_bIsDragging = false;
        private Vector2 _m_vLastPos;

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

        private static void _call(Action<Vector2> _delegate, Vector2 _pos)
        {
            if (null != _delegate)
            {
                _delegate(_pos);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _m_bIsPressed = true;
            _m_bIsDragging = false;
            _m_vLastPos = eventData.position;
            _call(onPointerEnter, eventData.position);
            _call(onPointerDown, eventData.position);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            _m_bIsPressed = false;
            _call(onPointerUp, eventData.position);
            if (_m_bIsDragging)
            {
                _m_bIsDragging = false;
                _call(onEndDrag, eventData.position);
            }
            _call(onPointerExit, eventData.position);
        }

        protected void Update()
        {
            if (!_m_bIsPressed)
            {
                return;
            }
            Vector2 pos = Input.mousePosition;
            if (pos == _m_vLastPos)
            {
                return;
            }
            _m_vLastPos = pos;
            if (!_m_bIsDragging)
            {
                _m_bIsDragging = true;
                _call(onBeginDrag, pos);
            }
            _call(onDrag, pos);
        }
    }
}
