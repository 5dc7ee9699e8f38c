/*
 * Drives one multi-player match entry. While shown, it handles the per-frame UPDATE message,
 * counting down CountDownTime for its match type and switching between the goEnable and goDisable
 * panels according to IsOpen. Its team button runs a chain of checks and then either queues the
 * team member window or sends a create-team message. The UPDATE handler is registered in
 * _onShowWnd and removed in _onHideWnd, so the countdown only runs while the window is shown.
 */
using System.Collections.Generic;using UnityEngine;
using GarvaFen;

public class WCGGGUIWndMatchMultiItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoMatchMultiItem>
{
    /// <summary>
    /// These latches are set once an expired countdown has sent a refresh request, one latch per
    /// open state. Each is cleared when the state goes the other way, which allows the next
    /// request.
    /// </summary>
    private bool _m_bIsStopTimeForEnable;
    private bool _m_bIsStopTimeForDisable;
    /// <summary>
    /// Last whole-second value written to a label, shared by both branches, so the label is
    /// rewritten only when the second changes.
    /// </summary>
    private long _m_lLastTime;

    public WCGGGUIWndMatchMultiItem(WCGGGUIMonoMatchMultiItem _wnd)
        : base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _onTimerUpdate);
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _onTimerUpdate);
    }

    protected override void _onReset()
    {
     
    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null != wnd)
        {
            ALUGUICommon.combineBtnClick(wnd.BtnTeamFriend, _onClickTeamFriend);
        }
    }

    private void _onClickTeamFriend(GameObject _go)
    {
        // Checks run in order: the client state must be IDLE, the function must be unlocked, and
        // matching must be enabled. The first failure shows a centre tip and stops.
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state != EWCGUserClientState.IDLE)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*in_the_state",
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state)));
            return;
        }

        EWCGUnlockType lockResult = WCGSingleton<WCGUnlockFuncMgr>.instance.GetFuncLockType(wnd.unlockFuncType);
        if (lockResult == EWCGUnlockType.LOCK)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_soon_" + wnd.matchType, 
                WCGSingleton<WCGUnlockFuncMgr>.instance.getUnlockLevel(EWCGLockFuncType.QUALIFYING_2V2)));
            return;
        }


        if (false == WCGSingleton<WCGPlayerMgr>.instance.checkEnableMatch())
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*forbid_to_match"));
            return;
        }

        // If the player is already listed as a team member, the team member window is queued;
        // otherwise a team is created for the match type's default dungeon from the reference
        // table.
        if(WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID) != null)
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTeamMemberNode());
        }
        else
        {
            WCGSingleton<WCGTeamMemberProtocol>.instance.sendCreateTeamMsg(WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef((int)wnd.matchType).default_dungeon);
        }
    }

    private void _onTimerUpdate(params object[] objs)
    {
        if (null == wnd)
        {
            return;
        }
        WCGMatchOpenStateInfo info = null;
        info = WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.getOpenStateInfoWithType(wnd.matchType);
        if (null == info)
        {
            return;
        }
        if (info.IsOpen)
        {
            _m_bIsStopTimeForDisable = false;
            if (_m_bIsStopTimeForEnable)
            {
                return;
            }
            // CountDownTime is compared with whole seconds since startup. With CountDownTime 500
            // and realtimeSinceStartup 380.7, tempTime is 500 - 380 = 120 seconds.
            int tempTime = (int)(info.CountDownTime - (long)Time.realtimeSinceStartup);
            // Only a positive CountDownTime counts as expired. One refresh is requested, and the
            // latch blocks further requests until the state flips.
            if (tempTime < 0 && info.CountDownTime > 0)
            {
                _m_bIsStopTimeForEnable = true;
                WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.reqMatchOpenState();
                return;
            }
            if (tempTime == _m_lLastTime)
            {
                return;
            }
            _m_lLastTime = tempTime;
            ALUGUICommon.setUIObjScale(wnd.goDisable, 0);
            ALUGUICommon.setUIObjScale(wnd.goEnable, 1);

            ALUGUICommon.setLabelTxt(wnd.txtEnableTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*disable" + wnd.matchType,
                WCGTimeUtil.SecondsToTime_hms(tempTime)));
        }
        else
        {
            _m_bIsStopTimeForEnable = false;
            if (_m_bIsStopTimeForDisable)
            {
                return;
            }
            int tempTime = (int)(info.CountDownTime - (long)Time.realtimeSinceStartup);
            if (tempTime < 0 && info.CountDownTime > 0)
            {
                _m_bIsStopTimeForDisable = true;
                WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.reqMatchOpenState();
                return;
            }
            if (tempTime == _m_lLastTime)
            {
                return;
            }
            _m_lLastTime = tempTime;
            ALUGUICommon.setUIObjScale(wnd.goDisable, 1);
            ALUGUICommon.setUIObjScale(wnd.goEnable, 0);
            ALUGUICommon.setLabelTxt(wnd.txtDisableTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*enable" + wnd.matchType,
                    WCGTimeUtil.SecondsToTime_hms(tempTime)));

        }
    }
}
