using UnityEngine;
using UnityEngine.EventSystems;

namespace GarvaFen
{
    /// <summary>
    /// The state of the two operation buttons, read once a frame by _AALMonoMain: the operation
    /// button is the first touch or the left mouse button, the assist button the second touch or
    /// the right mouse button. Each press gets a new serial number and remembers whether it began
    /// over the UI; positions are in screen pixels. The scale change is the change of the distance
    /// of two touches since the last frame.
    /// </summary>
    public class ALInputControl
    {
        private class _BtnState
        {
            public bool isPress;
            public bool isPressUGUI;
            public int opSerialize;
            public Vector2 pos;
            public Vector2 prePos;
        }

        private static ALInputControl _g_instance = new ALInputControl();

        private _BtnState[] _m_arrBtnState;
        private float _m_fScaleChg = 0;
        private float _m_fPreTouchDis = -1;

        protected ALInputControl()
        {
            _m_arrBtnState = new _BtnState[ALCommon.getEnumCount(typeof(EALGUIOpButtonType))];
            for (int i = 0; i < _m_arrBtnState.Length; i++)
            {
                _m_arrBtnState[i] = new _BtnState();
            }
        }

        public static ALInputControl instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALInputControl();
                }
                return _g_instance;
            }
        }

        public bool isBtnPress(EALGUIOpButtonType _btnType)
        {
            return _m_arrBtnState[(int)_btnType].isPress;
        }

        /// <summary>
        /// True while the button is pressed in a press that began over the UI.
        /// </summary>
        public bool isBtnPressUGUI(EALGUIOpButtonType _btnType)
        {
            _BtnState state = _m_arrBtnState[(int)_btnType];
            return state.isPress && state.isPressUGUI;
        }

        public int getOpSerialize(EALGUIOpButtonType _btnType)
        {
            return _m_arrBtnState[(int)_btnType].opSerialize;
        }

        public Vector2 getBtnUnityPos(EALGUIOpButtonType _btnType)
        {
            return _m_arrBtnState[(int)_btnType].pos;
        }

        public Vector2 getBtnPreScreenPos(EALGUIOpButtonType _btnType)
        {
            return _m_arrBtnState[(int)_btnType].prePos;
        }

        /// <summary>
        /// How far the button's position moved since the last frame.
        /// </summary>
        public Vector2 getBtnFrameMoveUnityVector(EALGUIOpButtonType _btnType)
        {
            _BtnState state = _m_arrBtnState[(int)_btnType];
            return state.pos - state.prePos;
        }

        public float getScaleChg()
        {
            return _m_fScaleChg;
        }

        /// <summary>
        /// Reads the input of this frame.
        /// </summary>
        public void frameUpdate()
        {
            bool isTouch = Input.touchCount > 0;
            _updateBtn(EALGUIOpButtonType.OP_BTN, isTouch ? Input.touchCount > 0 : Input.GetMouseButton(0),
                isTouch ? Input.GetTouch(0).position : (Vector2)Input.mousePosition);
            _updateBtn(EALGUIOpButtonType.ASSIST_BTN, isTouch ? Input.touchCount > 1 : Input.GetMouseButton(1),
                isTouch ? (Input.touchCount > 1 ? Input.GetTouch(1).position : Vector2.zero) : (Vector2)Input.mousePosition);

            if (Input.touchCount > 1)
            {
                float dis = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
                _m_fScaleChg = _m_fPreTouchDis < 0 ? 0 : dis - _m_fPreTouchDis;
                _m_fPreTouchDis = dis;
            }
            else
            {
                _m_fPreTouchDis = -1;
                _m_fScaleChg = 0;
            }
        }

        protected void _updateBtn(EALGUIOpButtonType _btnType, bool _isPress, Vector2 _pos)
        {
            _BtnState state = _m_arrBtnState[(int)_btnType];
            if (_isPress && !state.isPress)
            {
                // A new press starts where it is, with no move
                state.opSerialize++;
                state.isPressUGUI = null != EventSystem.current && EventSystem.current.IsPointerOverGameObject();
                state.pos = _pos;
            }
            state.isPress = _isPress;
            state.prePos = state.pos;
            if (_isPress)
            {
                state.pos = _pos;
            }
        }
    }
}
