/*
 * Binds a shared select-button view to one guild icon record. When the view is ready, clicks are
 * wired and a texture wrapper is built over the icon element. setItem stores the record and pushes
 * its texture into that wrapper, or hides the button when the record is null. A click passes the
 * button itself to the owner's callback, which can then read guildIconRef.
 */
using GarvaFen;
using System;
using UnityEngine;

public class WCGGGUIWndGuildIconISelectButton : _ATWCGGGUIWndCommonSelectButton<WCGGGUIMonoCommonSelectButton>
{
    private WCGGuildIconRefObj _m_frGuildIconRef;
    private WCGGuiWndTexture _m_wIconWnd;
    public Action<WCGGGUIWndGuildIconISelectButton> onClickSelectButton;

    public WCGGGUIWndGuildIconISelectButton(WCGGGUIMonoCommonSelectButton _wnd) : base(_wnd)
    {
    }

    public WCGGuildIconRefObj guildIconRef
    {
        get
        {
            return _m_frGuildIconRef;
        }
    }

    /// <summary>
    /// Reset drops only the displayed texture and keeps the wrapper; discard then destroys the
    /// wrapper and clears the field.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discard();
        }
        _m_wIconWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);

        if (wnd.icon != null)
        {
            _m_wIconWnd = new WCGGuiWndTexture(wnd.icon);
        }
    }

    protected override void _onClickSelectButton(GameObject _go)
    {
        if (onClickSelectButton != null)
        {
            onClickSelectButton(this);
        }
    }

    public void setItem(WCGGuildIconRefObj _iconRef)
    {
        _m_frGuildIconRef = _iconRef;

        // A null record hides the button, and nothing here shows it again, so showing it after a
        // later non-null setItem is up to the owner.
        if (_m_frGuildIconRef == null)
        {
            hideWnd();
            return;
        }

        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.setTexture(_iconRef.texIcon);
        }
    }
}
