/*
 * Team UI scene tied to a dungeon reference. EnterScene stores the dungeon, fight flag, back
 * action and done callback, then enters. Entering loads the team window objects as one counted
 * step that marks the scene inited, and init shows the center tips and team window. Quitting
 * clears the back action and done callback and discards the objects.
 */
using UnityEngine;
using GarvaFen;

public class WCGGUISceneTeam
    : _ATWCGBasicUIScene<WCGGUISceneTeam>
{
    // data
    public System.Action<WCGBattleTeamInfo> onDoneAction;
    /// <summary>
    /// Set only by EnterScene, kept after quit, and read through dungeonRef.
    /// </summary>
    private WCGDungeonRefObj _m_drDungeonRef;
    /// <summary>
    /// True unless EnterScene is called with _isFight set to false.
    /// </summary>
    private bool _m_bIsFight;
    
    // override
    public WCGGUISceneTeam()
    {
        unRegBackAction();
        this.onDoneAction = null;
    }

    public WCGDungeonRefObj dungeonRef
    {
        get
        {
            return _m_drDungeonRef;
        }
    }
    public bool isFight
    {
        get
        {
            return _m_bIsFight;
        }
    }

    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUITeamWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        unRegBackAction();
        // The done callback is dropped on quit, so a later EnterScene must pass it again.
        this.onDoneAction = null;
        WCGGGUITeamWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCenterTips.instance.showWnd();

        WCGGGUIWndTeam.instance.showWnd();
    }

    public void EnterScene(
        WCGDungeonRefObj _dungeonRef, 
        System.Action _onBackAction, 
        System.Action<WCGBattleTeamInfo> _onDoneAction,
        bool _isFight = true)
    {
        // Stored before enterScene so they are already set when the scene's windows load.
        this._m_drDungeonRef = _dungeonRef;
        this._m_bIsFight = _isFight;

        regBackAction(_onBackAction);
        this.onDoneAction = _onDoneAction;
        enterScene();
    }
    

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.TEAM;
        }
    }
    public override bool needCheckTutorial
    {
        get 
        {
            return true;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return true;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
