/*
 * Shows the common lineup info bar, either for a custom battle team or while a match is getting
 * ready. Entering loads the bar through a one-step counter that calls setSceneInited. The inited
 * hook subscribes the bar's refresh methods to team-member and match lineup events. Quitting
 * unsubscribes the same handlers, discards the bar and quits the countdown scene if it was
 * entered. The two entry methods differ only in which player list fills the bar and whether a
 * countdown starts.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneLineupInfo : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>
{
    #region scene
    protected override void _onEnterScene()
    {
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(1);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGGGUIWndCommonLineupInfoBar.instance.load(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndCommonLineupInfoBar.instance.discard();
        // Removes exactly the three handlers added in _onSceneInited; any one left attached would
        // keep the manager's event pointing at the discarded bar's methods.
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onTeamMemberLineupInfoChg
            -= WCGGGUIWndCommonLineupInfoBar.instance.refreshLineupInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg
            -= WCGGGUIWndCommonLineupInfoBar.instance.refreshByTeamMemberInfo;
        WCGSingleton<WCGMatchMgr>.instance.onLineupChg -= WCGGGUIWndCommonLineupInfoBar.instance.refreshByTeamMemberInfo;
        if (WCGGGUIAddSceneCountdownTime.instance.isEntered)
            WCGGGUIAddSceneCountdownTime.instance.quitScene();
    }
    protected override void _onSceneInited()
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onTeamMemberLineupInfoChg 
            += WCGGGUIWndCommonLineupInfoBar.instance.refreshLineupInfo;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onMemberReadyStateChg
            += WCGGGUIWndCommonLineupInfoBar.instance.refreshByTeamMemberInfo;
        WCGSingleton<WCGMatchMgr>.instance.onLineupChg += WCGGGUIWndCommonLineupInfoBar.instance.refreshByTeamMemberInfo;
    }
    #endregion
    public void EnterSceneForCustomBattle()
    {
        // A second call while the scene is entered does nothing, so the show-and-refresh delegate
        // is never registered twice.
        if (isEntered)
            return;
        enterScene();
        regEnterDelegate(() =>
        {
            WCGGGUIWndCommonLineupInfoBar.instance.showWnd();
            WCGGGUIWndCommonLineupInfoBar.instance.refreshLineupInfo(WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.getTeamMemberLineupInfoList());
        });
    }
    public void EnterSceneForMatchReady()
    {
        // The countdown is entered with the match's remaining time and 10 before the isEntered
        // check. It therefore runs on every call, even when this scene is already entered and the
        // rest of the method returns early.
        WCGGGUIAddSceneCountdownTime.instance.EnterScene(WCGSingleton<WCGMatchMgr>.instance.LeftTime, 10);
        if (isEntered)
            return;
        enterScene();
        regEnterDelegate(() =>
        {
            WCGGGUIWndCommonLineupInfoBar.instance.showWnd();
            WCGGGUIWndCommonLineupInfoBar.instance.refreshLineupInfo(WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList);
        });
    }
}
