/*
 * Turns raw pointer events on a UI object into three callbacks: click, press/release and long
 * press. OnPointerDown records the pointer id, start position and deadline. Update then watches
 * each frame until the pointer travels too far, which marks a move, or the deadline passes, which
 * fires the long press. OnPointerUp ends the press. OnPointerClick skips the click if a long press
 * already fired. Handlers are multicast delegates added and removed through the reg/unreg methods,
 * and Get attaches or reuses one listener per object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class ALUGUIEventTriggerListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IMoveHandler
{
    
    private Action<GameObject> _m_dOnClick;
    
    private Action<bool, PointerEventData> _m_dOnPress;
    
    private Action _m_dOnLongProess;
    
    //long press time ,default is 0.5s
    private float _m_fLongPressDuration = .5f;
    private bool _m_bIsMove = false;
    private bool _m_bIsPointerDown = false;
    /// <summary>
    /// Stays true after release until the next press, so the click Unity sends after a long press
    /// is dropped in OnPointerClick.
    /// </summary>
    private bool _m_bLongPressTriggered = false;
    private float _m_fLongPressTriggerTime = 0.0f;
    private Vector2 _m_vPressPos;
    private Vector2 _m_vTempMovDis;
    /// <summary>
    /// Stays -1 until the first press; after that only the pointer that began the press can release
    /// it or click.
    /// </summary>
    private int _m_iPointerId = -1;

    void Update()
    {
        // Runs only while a press is held and neither outcome is decided yet; once either flag is
        // set, Update does nothing until the next OnPointerDown resets them.
        if (_m_bIsPointerDown && !_m_bIsMove && !_m_bLongPressTriggered)
        {
            // The pointer's move is read here: a drag event would make this object the drag target
            // and take the drag from a scroll view above it.
            _m_vTempMovDis = (Vector2)Input.mousePosition - _m_vPressPos;
            //move dis great than 1/10 of the width and height of the screen
            if (Math.Abs(_m_vTempMovDis.x) > Screen.width / 10 || Math.Abs(_m_vTempMovDis.y) > Screen.height / 10)
            {
                _m_bIsMove = true;
            }
            else if (Time.unscaledTime >= _m_fLongPressTriggerTime)
            {
                
                _m_bLongPressTriggered = true;
                if (null != _m_dOnLongProess)
                {
                    _m_dOnLongProess();
                }
            }
        }
    }
    /// <summary>
    /// Returns null for a null object, otherwise the existing listener or a newly added one, so
    /// repeated Get calls on one object share the same handlers.
    /// </summary>
    public static ALUGUIEventTriggerListener Get(GameObject _go)
    {

        if (null == _go)
        {
            return null;
        }
        ALUGUIEventTriggerListener _listener = _go.GetComponent<ALUGUIEventTriggerListener>();

        if (null == _listener)
        {
            _listener = _go.AddComponent<ALUGUIEventTriggerListener>();
        }

        return _listener;
    }

    public void regOnClick(Action<GameObject> _delegate)
    {
        if(null == _delegate)
        {
            return;
        }

        // A delegate registered twice is combined twice and runs twice per click.
        if(null == _m_dOnClick)
        {
            _m_dOnClick = _delegate;
        }
        else
        {
            _m_dOnClick += _delegate;
        }
    }
    /**
     * unregister onClick delegate
     */
    public void unregOnClick(Action<GameObject> _delegate)
    {
        if (null == _m_dOnClick)
        {
            return;
        }
        _m_dOnClick -= _delegate;
    }
    /**
     * register onPress delegate
     */
    public void regOnPress(Action<bool, PointerEventData> _delegate)
    {
        if (null == _delegate)
        {
            return;
        }
        if (null == _m_dOnPress)
        {
            _m_dOnPress = _delegate;
        }
        else
        {
            _m_dOnPress += _delegate;
        }
    }
    /**
     * unregister onPress delegate
     */
    public void unregOnClick(Action<bool, PointerEventData> _delegate)
    {
        if (null == _m_dOnPress)
        {
            return;
        }
        _m_dOnPress -= _delegate;
    }
    /**
     * register long process delegate
     */
    public void regOnLongPress(Action _delegate)
    {
        if (null == _delegate)
        {
            return;
        }
        if (null == _m_dOnLongProess)
        {
            _m_dOnLongProess = _delegate;
        }
        else
        {
            _m_dOnLongProess += _delegate;
        }
    }
    /**
     * unregister long process delegate
     */
    public void unregOnLongPress(Action _delegate)
    {
        if (null == _m_dOnLongProess)
        {
            return;
        }
        _m_dOnLongProess -= _delegate;
    }
    /**
     * implementation for method defined in IMoveHandler
     */
    public void OnMove(AxisEventData eventData)
    {
        // Uses the same threshold as Update but measures eventData.moveVector against the press
        // position; it can only mark a move, never fire the long press.
        if (_m_bIsPointerDown && !_m_bIsMove && !_m_bLongPressTriggered)
        {
            _m_vTempMovDis = eventData.moveVector - _m_vPressPos;
            //move dis great than 1/10 of the width and height of the screen
            if (Math.Abs(_m_vTempMovDis.x) > Screen.width / 10 || Math.Abs(_m_vTempMovDis.y) > Screen.height / 10)
            {
                _m_bIsMove = true;
            }
        }
    }

    /**
     * implementation for method defined in IPointerClickHandler
     */
    public void OnPointerClick(PointerEventData eventData)
    {
        // Checked at each event, so disabling a Selectable on this object suppresses clicks
        // without unregistering handlers.
        if (!_interactable)
        {
            return;
        }
        if (_m_iPointerId != eventData.pointerId)
        {
            return;
        }
        if (_m_bLongPressTriggered)
        {
            //click is triggered ,but we have longPrees callback
            return;
        }
        
        if (null != _m_dOnClick)
        {
            _m_dOnClick(this.gameObject);

        }

    }
    /**
     * implementation for method defined in IPointerDownHandler
     */
    public void OnPointerDown(PointerEventData eventData)
    {
        if (!_interactable)
        {
            return;
        }
        // A second pointer going down during a press is ignored, so the first pointer keeps
        // ownership.
        if (_m_bIsPointerDown)
        {
            return;
        }
        _m_bIsMove = false;
        _m_iPointerId = eventData.pointerId;
        _m_fLongPressTriggerTime = Time.unscaledTime + _m_fLongPressDuration;
        _m_bIsPointerDown = true;
        _m_bLongPressTriggered = false;
        // Taken from Input.mousePosition rather than eventData.position, because Update measures
        // against the same source.
        _m_vPressPos = Input.mousePosition;
        if(null != _m_dOnPress)
        {
            _m_dOnPress(true, eventData);
        }
    }

    /**
     * implementation for method defined in IPointerUpHandler
     */
    public void OnPointerUp(PointerEventData eventData)
    {
        // Has no interactable check, so a press begun before the object was disabled still gets
        // its release callback.
        if (!_m_bIsPointerDown)
        {
            return;
        }
        if(_m_iPointerId != eventData.pointerId)
        {
            return;
        }
        _m_bIsMove = false;
        // Clearing this stops Update from firing a long press after release.
        _m_bIsPointerDown = false;
        _m_fLongPressTriggerTime = 0;
        if (null != _m_dOnPress)
        {
            _m_dOnPress(false, eventData);
        }
    }

    protected bool _interactable
    {
        get {
            // The Selectable is looked up on every access. With no Selectable present, the object
            // counts as interactable.
            Selectable _selectable = GetComponent<Selectable>();
            if(null != _selectable && !_selectable.interactable)
            {
                //not interactable
                return false;
            }
            return true;
        }
    }
}
