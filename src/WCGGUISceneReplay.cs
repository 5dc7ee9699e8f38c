/*
 * Replay UI scene. Entering loads the replay window objects with setSceneInited as the load
 * callback, and init shows only the battle tips and replay top bar. refreshSceneInfo later shows
 * the battle window, replay controls, resources and opponent team and recombines the top bar's
 * score. Quitting discards the window objects.
 */
using UnityEngine;
using GarvaFen;

public class WCGGUISceneReplay
    : _ATWCGBasicUIScene<WCGGUISceneReplay>
{
    // override
    public WCGGUISceneReplay()
    {
    }
    protected override void _onEnterScene()
    {
        WCGGGUIReplayWndMgr.instance.loadAllObj(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIReplayWndMgr.instance.discardAllObj();
    }

    /// <summary>
    /// Starting layout: the windows hidden here are the ones refreshSceneInfo shows later.
    /// </summary>
    protected override void _onSceneInited()
    {
        // 场景中专有的窗体列表
        WCGGGUIWndBattle.instance.hideWnd();
        WCGGGUIWndBattleTips.instance.showWnd();
        WCGGGUIWndBattleReplayControl.instance.hideWnd();
        WCGGGUIWndBattleReplayRes.instance.hideWnd();
        WCGGGUIWndReplayOpponentTeam.instance.hideWnd();
        WCGGGUIWndReplayTopBar.instance.showWnd();
    }
    public void refreshSceneInfo()
    {
        WCGGGUIWndBattle.instance.showWnd();
        WCGGGUIWndBattleReplayControl.instance.showWnd();
        WCGGGUIWndBattleReplayRes.instance.showWnd();
        WCGGGUIWndReplayTopBar.instance.showWnd();
        WCGGGUIWndReplayTopBar.instance.combineScoreChg();
        WCGGGUIWndReplayOpponentTeam.instance.showWnd();
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.REPLAY;
        }
    }
    public override bool needCheckTutorial
    {
        get 
        {
            return false;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return false;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
