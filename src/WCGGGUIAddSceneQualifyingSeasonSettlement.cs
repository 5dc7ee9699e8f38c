/*
 * Holds a season result and shows the qualifying settlement window for it. Entering loads the
 * window, and once it loads the scene is inited and the window shown. Quitting discards the window
 * and clears the result. EnterSeasonSettlement stores the result and quits on null. Otherwise it
 * starts the settlement display at once if the scene is entered, or from the enter callback after
 * entering.
 */
using UnityEngine;

public class WCGGGUIAddSceneQualifyingSeasonSettlement : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifyingSeasonSettlement>
{
    protected WCGSeasonResult _m_srSeasonResult = null;
    public WCGSeasonResult seasonResult
    {
        get { return _m_srSeasonResult; }
    }

    public WCGGGUIAddSceneQualifyingSeasonSettlement()
        : base()
    { }

	protected override void _onEnterScene()
	{
        WCGGGUIWndQualifyingSettlement.instance.load(setSceneInited);
	}

    protected override void _onQuitScene()
    {
        WCGGGUIWndQualifyingSettlement.instance.discard();
        _m_srSeasonResult = null;
    }
    
    protected override void _onSceneInited()
    {
        WCGGGUIWndQualifyingSettlement.instance.showWnd();
    }

    public void EnterSeasonSettlement(WCGSeasonResult _result)
    {
        _m_srSeasonResult = _result;
        // A null result also closes a settlement scene that is already open.
        if (_m_srSeasonResult == null)
        {
            quitScene();
            return;
        }

        if (isEntered)
        {
            WCGGGUIWndQualifyingSettlement.instance.startSeasonSettlementShow(_result);
        }
        else
        {
            enterScene();
            regEnterDelegate(() =>
                {
                    WCGGGUIWndQualifyingSettlement.instance.startSeasonSettlementShow(_result);
                });
        }
    }
}
