/*
 * Shared popup body: an item icon plus close and confirm buttons. Button clicks are passed to
 * handlers registered by the owning popup. Handlers accumulate across registrations and are
 * cleared on discard.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBagPopCommon : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBagPopCommon>
{
    private WCGGGUIWndBagCommonItem _m_wItem;
    private Action<GameObject> _m_dConfirmEvent;
    private Action<GameObject> _m_dCloseEvent;

    public WCGGGUIWndBagPopCommon(WCGGGUIMonoBagPopCommon _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
        if (_m_wItem != null)
        {
            _m_wItem.discard();
        }
        _m_dConfirmEvent = null;
        _m_dCloseEvent = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wItem != null)
        {
            _m_wItem.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wItem != null)
        {
            _m_wItem.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (wnd.item != null)
        {
            _m_wItem = new WCGGGUIWndBagCommonItem(wnd.item);
        }
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
        ALUGUICommon.combineBtnClick(wnd.confirmBtn, _onConfirmBtnClick);
    }

    public void init(WCGBagItem _item)
    {
        if (_m_wItem != null)
        {
            _m_wItem.init(_item);
        }
    }

    /// <summary>
    /// Null is ignored. Each call adds another handler rather than replacing the previous one.
    /// </summary>
    public void regCloseBtnEvent(Action<GameObject> _event)
    {
        if (_event == null)
        {
            return;
        }
        _m_dCloseEvent += _event;
    }

    public void regConfirmBtnEvent(Action<GameObject> _event)
    {
        if (_event == null)
        {
            return;
        }
        _m_dConfirmEvent += _event;
    }

    private void _onCloseBtnClick(GameObject _btn)
    {
        if (_m_dCloseEvent != null)
        {
            _m_dCloseEvent(_btn);
        }
    }

    private void _onConfirmBtnClick(GameObject _btn)
    {
        if (_m_dConfirmEvent != null)
        {
            _m_dConfirmEvent(_btn);
        }
    }
}
