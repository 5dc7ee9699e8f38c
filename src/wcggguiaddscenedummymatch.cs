/*
 * Matchmaking popup scene with two views: a matching window with a time limit, and a
 * match-succeeded window for a dungeon. Callers store a target state and its data, and
 * _refreshView runs at once or after init. It swaps the windows only when the target differs from
 * the current state. Quitting resets the current state to NONE, so the first view request after
 * re-entry is drawn again.
 */
using UnityEngine;

public class WCGGGUIAddSceneDummyMatch : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDummyMatch>
{
    #region Basic

    /// <summary>
    /// Current and requested view; _refreshView copies the requested view into the current one.
    /// </summary>
    private EWCGDummyMatchState _m_eNowState;
    private EWCGDummyMatchState _m_eTarState;
    private WCGDungeonRefObj _m_drDungeonRef;
    private int _m_lMatchingCountTime;
    /// <summary>
    /// Stored only by the three-argument matching overload, and exposed through
    /// executeNextStepIndex.
    /// </summary>
    private int _m_iExecuteNextStepIndex;

    public int executeNextStepIndex
    {
        get
        {
            return _m_iExecuteNextStepIndex;
        }
    }

    protected override void _onEnterScene()
    {
        WCGGGUIDummyMatchWndMgr.instance.loadAllObj(setSceneInited);
    }
    
    protected override void _onQuitScene()
    {
        WCGGGUIDummyMatchWndMgr.instance.discardAllObj();

        _m_eNowState = EWCGDummyMatchState.NONE;
    }

    protected override void _onSceneInited()
    {
        
    }

    #endregion

    public void enterSceneMatchingView(int _countTime)
    {
        _m_lMatchingCountTime = _countTime;
        _m_eTarState = EWCGDummyMatchState.MATCHING;
            
        if (!isEntered)
        {
            enterScene();
            regInitDelegate(_refreshView);
        }
        else
        {
            _refreshView();
        }
    }

    /// <summary>
    /// Unlike the one-argument overload, this also stores the dungeon and step index. The confirm
    /// view later needs the dungeon.
    /// </summary>
    public void enterSceneMatchingView(int _countTime, WCGDungeonRefObj _dungeon, int _stepIdx)
    {
        _m_lMatchingCountTime = _countTime;
        _m_drDungeonRef = _dungeon;
        _m_eTarState = EWCGDummyMatchState.MATCHING;
        _m_iExecuteNextStepIndex = _stepIdx;

        if (!isEntered)
        {
            enterScene();
            regInitDelegate(_refreshView);
        }
        else
        {
            _refreshView();
        }
        
    }
    
    /// <summary>
    /// 进入匹配成功界面
    /// </summary>
    public void enterMatchSucceedView(WCGDungeonRefObj _dungeon)
    {
        if (_dungeon == null)
        {
            return;
        }

        _m_drDungeonRef = _dungeon;
        switchToBeConfirmView();
    }

    public void switchToBeConfirmView()
    {
        // Without a dungeon the confirm view has nothing to display, so the request is ignored and
        // the state stays as it was.
        if (_m_drDungeonRef == null)
        {
            return;
        }

        _m_eTarState = EWCGDummyMatchState.BE_COMFIRMED;
        if (!isEntered)
        {
            enterScene();
            regInitDelegate(_refreshView);
        }
        else
        {
            _refreshView();
        }
    }

    private void _refreshView()
    {
        // Example: a second MATCHING request with a new count time returns here, so the new time
        // is never passed to setMaxUseTime.
        if (_m_eNowState == _m_eTarState)
        {
            return;
        }

        _m_eNowState = _m_eTarState;

        switch (_m_eNowState)
        {
            case EWCGDummyMatchState.MATCHING:
                WCGGGUIWndDummyMatchSucceed.instance.hideWnd();
                WCGGGUIWndDummyMatch.instance.showWnd();
                WCGGGUIWndDummyMatch.instance.setMaxUseTime(_m_lMatchingCountTime);
                break;

            case EWCGDummyMatchState.BE_COMFIRMED:
                WCGGGUIWndDummyMatch.instance.hideWnd();
                WCGGGUIWndDummyMatchSucceed.instance.showWnd();
                WCGGGUIWndDummyMatchSucceed.instance.refreshWindow(_m_drDungeonRef);
                // The countdown is a fixed 10.
                WCGGGUIWndDummyMatchSucceed.instance.setCountDownTime(10);
                break;

            case EWCGDummyMatchState.NONE:
                break;
        }
    }
}
