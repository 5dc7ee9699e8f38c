/*
 * Clickable creeps point marker in a dungeon view. setCreepsPoint stores the creeps record and
 * sets the icon texture and the translated name. A select click passes that record to
 * onClickSelectButton. The sprite wrapper is built at init, loses its texture on reset, and is
 * discarded on discard.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndDungeonCreepsPoint : _ATWCGGGUIWndCommonClickButton<WCGGGUIMonoCommonClickButton>
{
    #region param

    private WCGDungeonCreeps _m_dcpCreepsPoint;

    private WCGGuiWndSprite _m_wIconWnd;
    #endregion

    public Action<WCGDungeonCreeps> onClickSelectButton;

    public WCGGGUIWndDungeonCreepsPoint(WCGGGUIMonoCommonClickButton _wnd) : base(_wnd)
    {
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

        // Nulling the wrapper after discard means a later reset skips it.
        _m_wIconWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnSelect,_onClickSelectButton);
        if (wnd.icon != null)
        {
            _m_wIconWnd = new WCGGuiWndSprite(wnd.icon);
        }

        
    }

    /// <summary>
    /// Overrides the base handler, so the listener gets the stored creeps record instead of the
    /// base click delegate firing.
    /// </summary>
    protected override void _onClickSelectButton(GameObject _go)
    {
        if (onClickSelectButton != null)
        {
            onClickSelectButton(_m_dcpCreepsPoint);
        }
        
    }

    public void setCreepsPoint(WCGDungeonCreeps _creepsPoint)
    {
        _m_dcpCreepsPoint = _creepsPoint;
        // A null record hides the marker and skips both the icon and the label.
        if (_m_dcpCreepsPoint == null)
        {
            hideWnd();
            return;
        }
        
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.setTexture(_m_dcpCreepsPoint.icon);
        }
        
        else
        {
            Debug.LogError("==============_m_wIconWnd == null");
        }


        ALUGUICommon.setLabelTxt(wnd.txtName, 
            WCGSingleton<WCGTextTranslate>.instance.getLanguage(_creepsPoint.name));
    }
    


}
