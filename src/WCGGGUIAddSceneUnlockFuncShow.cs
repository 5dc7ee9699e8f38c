/*
 * Shows the unlock-function display for a target level and runs a stored callback when the scene
 * quits. showScene stores the callback and the level and enters if not already entered. Once all
 * window objects load, the init hook passes the level to the window. Quitting discards the
 * objects, runs the callback and sends an unlock-state-change message.
 */
using System;
using UnityEngine;

public class WCGGGUIAddSceneUnlockFuncShow : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneUnlockFuncShow>
{
    private long _m_lTargetLevel;
    private System.Action _m_aDelegate;

    public WCGGGUIAddSceneUnlockFuncShow()
        : base()
    { }

	protected override void _onEnterScene()
	{
        WCGGGUIUnlockFuncShowWndMgr.instance.loadAllObj(setSceneInited);
	}

    protected override void _onQuitScene()
    {
        WCGGGUIUnlockFuncShowWndMgr.instance.discardAllObj();
        if (null != _m_aDelegate)
        {
            _m_aDelegate();
        }

        WinMsg.SendMsg(WinMsgType.ON_UNLOCK_STATE_CHANGE);
    }
    
    protected override void _onSceneInited()
    {
        WCGGGUIWndUnlockFuncShow.instance.initData(_m_lTargetLevel);
    }

    public void showScene(System.Action _delegate, long _level = 0L)
    {
        _m_aDelegate = _delegate;
        // A level of 0, the default, means the player's current level.
        if (_level == 0)
        {
            _m_lTargetLevel = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL];
        }
        else
        {
            _m_lTargetLevel = _level;
        }
            

        // When already entered, only the stored callback and level change; the window is not
        // re-inited.
        if (!isEntered)
        {
            enterScene();
        }
    }
}
