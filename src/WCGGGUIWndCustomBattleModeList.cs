/*
 * Shows one button per configured match type and lets the player pick a mode. At init a button
 * wrapper is built for each non-null entry in the mono's list, each reporting its own match type
 * when clicked. The chosen type is handed to the room list window, and then this window hides.
 * showButtonList marks as selected only the buttons whose type equals the given one.
 */
using UnityEngine;
using System.Collections.Generic;


public class WCGGGUIWndCustomBattleModeList : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCustomBattleModeList>
{
    List<WCGGGUIWndCustomBattleModeButton> _m_lModeSelectButtonList;
    public WCGGGUIWndCustomBattleModeList(WCGGGUIMonoCustomBattleModeList _wnd) : base(_wnd)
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
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnQuit, _onClickCloseBtn);

        _m_lModeSelectButtonList = new List<WCGGGUIWndCustomBattleModeButton>();
        // A missing list leaves no buttons, so showButtonList then does nothing.
        if (wnd.monoBattleModeButtonList != null)
        {
            WCGGCustomBattleModeButtonMono tempMono = null;
            WCGGGUIWndCustomBattleModeButton tempButton = null;
            for (int i = 0; i < wnd.monoBattleModeButtonList.Count; i++)
            {
                tempMono = wnd.monoBattleModeButtonList[i];
                if (tempMono == null)
                {
                    continue;
                }

                tempButton = new WCGGGUIWndCustomBattleModeButton(tempMono.monoModeSelectButton, tempMono.type);
                tempButton.onClickSelectButton += _onClickSelectModeButton;
                _m_lModeSelectButtonList.Add(tempButton);
            }
        }
    }

    public void showButtonList(EWCGCustomMatchType _matchType)
    {
        WCGGGUIWndCustomBattleModeButton tempButton = null;
        for (int i = 0; i < _m_lModeSelectButtonList.Count; i++)
        {
            tempButton = _m_lModeSelectButtonList[i];
            if (tempButton == null)
            {
                continue;
            }

			// Every button is set, so the previously highlighted mode is cleared in the same pass.
			tempButton.setSelected(tempButton.matchType == _matchType);
        }
    }

	void _onClickSelectModeButton(EWCGCustomMatchType _matchType)
	{
		//设置目标显示
	    WCGGGUIWndCustomBattleRoomList.instance.setSelectMatchType(_matchType);
		
        // Hidden only after the room list has received the chosen type.
        hideWnd();
    }

    void _onClickCloseBtn(GameObject _go)
    {
        hideWnd();
    }
}
