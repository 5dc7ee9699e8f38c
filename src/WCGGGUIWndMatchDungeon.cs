/*
 * Sub-window for one match-type button. Once initialised, the select button is bound, and a click
 * passes the window's match type to whatever was set in clickDelegate, but only if the player
 * manager allows matching.
 */
using System.Collections.Generic;using UnityEngine;
using System;
using GarvaFen;

public class WCGGGUIWndMatchDungeon : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoMatchDungeon>
{
    public Action<EWCGMatchingType> clickDelegate;

    public WCGGGUIWndMatchDungeon(WCGGGUIMonoMatchDungeon _wnd)
        : base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
        clickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }


    private void _onClickSelectButton (GameObject _go)
    {
        // A refused match returns here silently, with no tip, and clickDelegate is not called.
        if (false == WCGSingleton<WCGPlayerMgr>.instance.checkEnableMatch())
        {
            return;
        }

        if (null != clickDelegate)
        {
            clickDelegate(wnd.matchType);
        }
    }
}
