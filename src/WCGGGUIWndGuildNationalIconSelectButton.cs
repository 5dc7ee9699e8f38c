/*
 * Binds a shared select-button view to one national icon record, drawing it through a sprite
 * wrapper instead of a texture wrapper. When the view is ready, clicks are wired and the wrapper
 * is created. setItem stores the record and sets its texture, or hides the button for null. A
 * click passes the button itself so the owner can read nationalIconRef.
 */
using GarvaFen;
using System;
using UnityEngine;

public class WCGGGUIWndGuildNationalIconSelectButton : _ATWCGGGUIWndCommonSelectButton<WCGGGUIMonoCommonSelectButton>
{
    private WCGNationalIconRefObj _m_frNationalIconRef;
    private WCGGuiWndSprite _m_wIconWnd;

    public Action<WCGGGUIWndGuildNationalIconSelectButton> onClickSelectButton;

    public WCGGGUIWndGuildNationalIconSelectButton(WCGGGUIMonoCommonSelectButton _wnd) : base(_wnd)
    {
    }

    public WCGNationalIconRefObj nationalIconRef
    {
        get
        {
            return _m_frNationalIconRef;
        }
    }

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
        // The field is cleared after discard, so later reset and setItem calls skip the icon.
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
            _m_wIconWnd = new WCGGuiWndSprite(wnd.imgIcon);
        }
    }

    protected override void _onClickSelectButton(GameObject _go)
    {
        if (onClickSelectButton != null)
        {
            onClickSelectButton(this);
        }
    }

    public void setItem(WCGNationalIconRefObj _iconRef)
    {
        // The record is stored before the null test, so after a null call nationalIconRef also
        // returns null while the button is hidden.
        _m_frNationalIconRef = _iconRef;

        if (_m_frNationalIconRef == null)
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
