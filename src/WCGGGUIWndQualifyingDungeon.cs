/*
 * Sub-window for one solo dungeon button. It shows the dungeon's icon, and when its select button
 * is clicked it passes the mono's dungeonId to clickDelegate, which the qualifying window binds to
 * its own selection handler.
 */
using GarvaFen;
using System;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndQualifyingDungeon : _ATALBasicUISubWnd<WCGGGUIMonoQualifyingDungeon>
{
    public System.Action<long>                  clickDelegate;

    private WCGGuiWndTexture                   _m_wTexIconWnd;

    public WCGGGUIWndQualifyingDungeon(WCGGGUIMonoQualifyingDungeon _wnd) : base (_wnd) {}

    protected override void _onShowWnd()    { }
    protected override void _onHideWnd()    { }
    /// <summary>
    /// Reset drops the loaded texture but keeps the texture wrapper for the next setDungeon.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discardTexture();
        }
    }
    protected override void _onDiscard()
    {
        if (_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discard();
        }

        _m_wTexIconWnd = null;

        // Clearing the delegate drops the reference to the subscribing window.
        clickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (this.wnd == null)
        {
            return;
        }

        if (null != this.wnd.tex_icon)
        {
            _m_wTexIconWnd = new WCGGuiWndTexture(this.wnd.tex_icon);
        }

        ALUGUICommon.combineBtnClick(wnd.btnSelect, this._onClickSelectButton);
    }

    /// <summary>
    /// An id missing from dungeonMap leaves the current icon unchanged.
    /// </summary>
    public void setDungeon(long _dungeonId)
    {
        WCGDungeonRefObj dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_dungeonId);
        if (dungeonRef == null)
        {
            return;
        }

        if (_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.setTexture(dungeonRef.icon);
        }
    }

	public void setDungeon(WCGDungeonRefObj _dungeonRef)
	{
		if (_dungeonRef == null)
		{
			return;
		}
		
		if (_m_wTexIconWnd != null)
		{
            _m_wTexIconWnd.setTexture(_dungeonRef.icon);
        }
	}

    /// <summary>
    /// Does nothing if no handler is attached.
    /// </summary>
    private void _onClickSelectButton(GameObject _go)          
    {
        if (clickDelegate != null)
        {
            clickDelegate(wnd.dungeonId);
        }
    }
}
