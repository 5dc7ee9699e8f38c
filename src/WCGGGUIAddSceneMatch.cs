/*
 * Wraps the match window in a scene that tracks which view is current. Entering loads
 * WCGGGUIWndMatch through a one-step counter, and once inited the MATCHING view is entered.
 * enterView ignores a request for the view already current. Quitting discards the window and
 * resets the view to NONE, so the next entry refreshes again.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneMatch : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>
{
    private EWCGSceneQualifyingViewType _m_eViewType = EWCGSceneQualifyingViewType.NONE;

    #region scene
    protected override void _onEnterScene()
    {
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(1);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGGGUIWndMatch.instance.load(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndMatch.instance.discard();
        _m_eViewType = EWCGSceneQualifyingViewType.NONE;
    }
    protected override void _onSceneInited()
    {
        enterView(EWCGSceneQualifyingViewType.MATCHING);
    }
    #endregion
    /// <summary>
    /// Enters the scene and shows the view once the scene is inited.
    /// </summary>
    public void enterScene(EWCGSceneQualifyingViewType _viewType)
    {
        enterScene();
        regEnterDelegate(delegate () { enterView(_viewType); });
    }
    public void enterView(EWCGSceneQualifyingViewType _viewType)
    {
        if (_m_eViewType == _viewType)
            return;
        _m_eViewType = _viewType;
        _refreshView();
    }
    protected void _refreshView()
    {
        // Only MATCHING has a case: it shows the match window and hides the to-be-confirmed
        // window. Any other value changes nothing on screen.
        switch (_m_eViewType)
        {
            case EWCGSceneQualifyingViewType.MATCHING:
                {
                    WCGGGUIWndMatch.instance.showWnd();
                    WCGGGUIWndMatchToBeConfirmed.instance.hideWnd();
                }
                break;
        }
    }
}
