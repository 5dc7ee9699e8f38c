/*
 * Base for a sub-window with a single select button. Init binds that button to
 * _onClickSelectButton, which invokes the stored clickDelegate when one is set, and derived
 * classes override the handler to pass their own data. The delegate is cleared on init, reset and
 * discard.
 */
using System;
using GarvaFen;
using UnityEngine;

public class _ATWCGGGUIWndCommonClickButton<T> : _AWCCGGGUIBasicSubWnd<T> where T : WCGGGUIMonoCommonClickButton
{
    private Action _m_dClickDelegate;

    public _ATWCGGGUIWndCommonClickButton(T _wnd) : base(_wnd)
    {
        _m_dClickDelegate = null;
    }
    
    
    #region Property
    public Action clickDelegate
    {
        get{
            return _m_dClickDelegate;
        }
    }
    #endregion
    
    
    #region Overrides
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        _m_dClickDelegate = null;
    }

    protected override void _onDiscard()
    {
        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_dClickDelegate = null;

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }
    #endregion


    protected virtual void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate.Invoke();
        }
    }

    public void clickSelectButton()
    {
        // Runs the handler as if the button were clicked, passing a null GameObject, so overrides
        // must not rely on that argument.
        _onClickSelectButton(null);
    }
}
