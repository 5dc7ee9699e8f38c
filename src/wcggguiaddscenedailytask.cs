/*
 * Daily-task popup scene. Entry loads the daily-task and box-detail windows, and a two-step
 * counter marks the scene inited after both finish. The daily-task window is shown at init, or at
 * once if the scene is already entered. The replace-confirm and replace-times-check windows load
 * on first request and receive the caller's on-show action. Quitting discards the manager's
 * objects and the counter.
 */
using UnityEngine;

public class WCGGGUIAddSceneDailyTask : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyTask>
{
    #region Basic
    private GarvaFen.ALStepCounter _m_scStep;
    
    protected override void _onEnterScene()
    {
        _m_scStep = new GarvaFen.ALStepCounter();
        // One step per window load below.
        _m_scStep.chgTotalStepCount(2);
        _m_scStep.regAllDoneDelegate(setSceneInited);
        
        WCGGGUIWndDailyTask.instance.load(_m_scStep.addDoneStepCount);
        WCGGGUIWndBoxDetail.instance.load(_m_scStep.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIDailyTaskWndMgr.instance.discardAllObj();

        // The counter is null when quit runs without a prior entry.
        if (_m_scStep != null)
        {
            _m_scStep.resetAll();
        }
        
        _m_scStep = null;
    }

    protected override void _onSceneInited()
    {

    }
    #endregion

    public void hideScene(System.Action _delegate)
    {
        // When the scene is not entered there is nothing to hide, yet the callback still runs.
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }
            
            return;
        }

        WCGGGUIWndDailyTask.instance.hideWnd();
        WCGGGUIWndTaskReplaceConfirm.instance.hideWnd();
        WCGGGUIWndBoxDetail.instance.hideWnd();
        WCGGGUIWndTaskReplaceTimesCheck.instance.hideWnd();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    public void showScene()
    {
        if (!isEntered)
        {
            enterScene();
            regInitDelegate(WCGGGUIWndDailyTask.instance.showWnd);
        }
        else
        {
            WCGGGUIWndDailyTask.instance.showWnd();
        }  
    }

    public void showTaskReplaceConfirm(System.Action _onShowAction)
    {
        // A loaded window shows at once. Otherwise the same show call runs after the load, with
        // _onShowAction carried in the closure.
        if (WCGGGUIWndTaskReplaceConfirm.instance.isLoaded)
        {
            WCGGGUIWndTaskReplaceConfirm.instance.showWnd(_onShowAction);
        }
        else
        {
            WCGGGUIWndTaskReplaceConfirm.instance.load(delegate()
                {
                    WCGGGUIWndTaskReplaceConfirm.instance.showWnd(_onShowAction);
                }
            );
        }
    }

    public void hideTaskReplaceConfirm()
    {
        WCGGGUIWndTaskReplaceConfirm.instance.hideWnd();
    }

    public void showTaskReplaceTimesCheck(System.Action _onShowAction)
    {
        if (WCGGGUIWndTaskReplaceTimesCheck.instance.isLoaded)
        {
            WCGGGUIWndTaskReplaceTimesCheck.instance.showWnd(_onShowAction);
        }
        else
        {
            WCGGGUIWndTaskReplaceTimesCheck.instance.load(
                delegate()
                {
                    WCGGGUIWndTaskReplaceTimesCheck.instance.showWnd(_onShowAction);
                }
            );
        }
    }

    public void hideTaskReplaceTimesCheck()
    {
        WCGGGUIWndTaskReplaceTimesCheck.instance.hideWnd();
    }
}
