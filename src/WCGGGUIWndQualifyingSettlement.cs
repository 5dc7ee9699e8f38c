/*
 * Singleton window that plays the season qualifying settlement as a chain of five sub-panels:
 * ranking settlement, ranking reward, grade settlement, grade reward and season grade reset. Each
 * step shows its panel, fills it from the same WCGSeasonResult, and registers a hide callback that
 * starts the next step, so the player's close actions drive the flow. Data in the result can skip
 * steps, and a missing sub-panel logs an error and quits the settlement addition scene. Hiding
 * this window hides every sub-panel through reset().
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndQualifyingSettlement : _AWCGGGUIBasicWnd<WCGGGUIMonoQualifyingSettlement>
{

    /// <summary>
    /// Created eagerly by the static initialiser; the getter rebuilds it only if the field has been
    /// set to null.
    /// </summary>
    private static WCGGGUIWndQualifyingSettlement _g_instance = new WCGGGUIWndQualifyingSettlement();

    public static WCGGGUIWndQualifyingSettlement instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndQualifyingSettlement();
            }
            return _g_instance;
        }
    }

    private WCGGGUIWndQualifyingRankingSettlement _m_wRankingSettlement;
    private WCGGGUIWndQualifyingRankingReward _m_wRankingReward;
    private WCGGGUIWndQualifyingGradeSettlement _m_wGradesSettlement;
    private WCGGGUIWndQualifyingGradeReward _m_wGradeReward;
    private WCGGGUIWndNewSeaonGradeReset _m_wSeasonGradeReset;

    /// <summary>
    /// Protected so that instances come only through the instance property; the window sits on the
    /// NORMAL layer.
    /// </summary>
    protected WCGGGUIWndQualifyingSettlement () : base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoQualifyingSettlement.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoQualifyingSettlement.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }


    protected override void _onShowWnd ()
    {
    }

    protected override void _onHideWnd ()
    {
        // Hiding the parent hides every sub-panel through reset(); the sub-panels are not reset
        // here.
        reset();
    }


    /// <summary>
    /// _onReset resets each sub-panel, which differs from the public reset() that hides them.
    /// </summary>
    protected override void _onReset ()
    {
        if (null != _m_wRankingSettlement)
        {
            _m_wRankingSettlement.resetWnd();
        }
        if (null != _m_wRankingReward)
        {
            _m_wRankingReward.resetWnd();
        }
        if (null != _m_wGradesSettlement)
        {
            _m_wGradesSettlement.resetWnd();
        }
        if (null != _m_wGradeReward)
        {
            _m_wGradeReward.resetWnd();
        }
        if (null != _m_wSeasonGradeReset)
        {
            _m_wSeasonGradeReset.resetWnd();
        }
    }

    protected override void _onDiscard ()
    {
        if (null != _m_wRankingSettlement)
        {
            _m_wRankingSettlement.discard();
        }
        _m_wRankingSettlement = null;

        if (null != _m_wRankingReward)
        {
            _m_wRankingReward.discard();
        }
        _m_wRankingReward = null;
        
        if (null != _m_wGradesSettlement)
        {
            _m_wGradesSettlement.discard();
        }
        _m_wGradesSettlement = null;

        if (null != _m_wGradeReward)
        {
            _m_wGradeReward.discard();
        }
        _m_wGradeReward = null;

        if (null != _m_wSeasonGradeReset)
        {
            _m_wSeasonGradeReset.discard();
        }
        _m_wSeasonGradeReset = null;
    }

    /// <summary>
    /// Each sub-panel wrapper is created only if the mono holds its reference. A null one is caught
    /// later, when its step is reached.
    /// </summary>
    protected override void _onWndInitDone ()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.monoRankingSettlement)
        {
            _m_wRankingSettlement = new WCGGGUIWndQualifyingRankingSettlement(wnd.monoRankingSettlement);
        }
        if (null != wnd.monoRankingReward)
        {
            _m_wRankingReward = new WCGGGUIWndQualifyingRankingReward(wnd.monoRankingReward);
        }

        if (null != wnd.monoGradeSettlement)
        {
            _m_wGradesSettlement = new WCGGGUIWndQualifyingGradeSettlement(wnd.monoGradeSettlement);
        }
        if (null != wnd.monoGradeReward)
        {
            _m_wGradeReward = new WCGGGUIWndQualifyingGradeReward(wnd.monoGradeReward);
        }

        if (null != wnd.monoSeasonReset)
        {
            _m_wSeasonGradeReset = new WCGGGUIWndNewSeaonGradeReset(wnd.monoSeasonReset);
        }

    }


    public void startSeasonSettlementShow (WCGSeasonResult _result)
    {
        if (null == _result)
        {
            return;
        }

        // The first panel is required even when the result would skip it, so a missing one aborts
        // the whole sequence.
        if (null == _m_wRankingSettlement)
        {
            Debug.LogError("_m_wRankingSettlement == null");
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifyingSeasonSettlement>.instance.quitScene();
            return;
        }
        // A negative lastRanking skips the ranking settlement panel. With lastRanking -1, control
        // goes straight to _showRankingReward; with 0 or more, the panel is shown and its hide
        // continues the chain.
        if(_result.lastRanking  < 0)
        {
            _showRankingReward(_result);
        }
        else
        {
            // The order is show, then fill, then register, so the callback runs on the panel's
            // next hide, which for this panel comes from its close button.
            _m_wRankingSettlement.showWnd();
            _m_wRankingSettlement.showRankingSettlement(_result);
            _m_wRankingSettlement.regDelegateOnWndHide(
                            () => {
                                _showRankingReward(_result);
                            }
                        );
        }
    }

    private void _showRankingReward (WCGSeasonResult _result)
    {
        // When the result says no ranking reward is due, this step is skipped and the grade
        // settlement follows directly.
        if(!_result.isNeedShowRankingReward)
        {
            _showGradesSettlement(_result);
            return;
        }

        if (null == _m_wRankingReward)
        {
            Debug.LogError("_m_wRankingReward == null");
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifyingSeasonSettlement>.instance.quitScene();
            return;
        }
        _m_wRankingReward.showWnd();
        _m_wRankingReward.showRankingReward(_result);
        _m_wRankingReward.regDelegateOnWndHide(() => {
            _showGradesSettlement(_result);
        }
        );
    }

    private void _showGradesSettlement(WCGSeasonResult _result)
    {
        if (null == _m_wGradesSettlement)
        {
            Debug.LogError("_m_wGradesSettlement == null");
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifyingSeasonSettlement>.instance.quitScene();
            return;
        }
        _m_wGradesSettlement.showWnd();
        _m_wGradesSettlement.showGradesSettlement(_result);
        _m_wGradesSettlement.regDelegateOnWndHide(() => {
            _showGradesReward(_result);
        }
        );
    }

    private void _showGradesReward(WCGSeasonResult _result)
    {
        if (null == _m_wGradeReward)
        {
            Debug.LogError("_m_wGradeReward == null");
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifyingSeasonSettlement>.instance.quitScene();
            return;
        }
        _m_wGradeReward.showWnd();
        _m_wGradeReward.showGradesReward(_result);
        _m_wGradeReward.regDelegateOnWndHide(() => {
            _showSeasonGradesReset(_result);
        }
        );
    }

    /// <summary>
    /// Last step: no hide callback is registered here, and this panel's own close button quits the
    /// scene.
    /// </summary>
    private void _showSeasonGradesReset(WCGSeasonResult _result)
    {
        if (null == _m_wSeasonGradeReset)
        {
            Debug.LogError("_m_wSeasonGradeReset == null");
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifyingSeasonSettlement>.instance.quitScene();
            return;
        }

        _m_wSeasonGradeReset.showWnd();
        _m_wSeasonGradeReset.showSeasonReset(_result);
       
    }

    /// <summary>
    /// Hides the sub-panels in the order the chain shows them. If hiding runs a panel's _onHideWnd,
    /// a pending callback fires and shows the next panel, which a later line here then hides in
    /// turn. The cascade therefore ends with all five hidden.
    /// </summary>
    public void reset()
    {
        if (null != _m_wRankingSettlement)
        {
            _m_wRankingSettlement.hideWnd();
        }
        if (null != _m_wRankingReward)
        {
            _m_wRankingReward.hideWnd();
        }
        if (null != _m_wGradesSettlement)
        {
            _m_wGradesSettlement.hideWnd();
        }
        if (null != _m_wGradeReward)
        {
            _m_wGradeReward.hideWnd();
        }
        if (null != _m_wSeasonGradeReset)
        {
            _m_wSeasonGradeReset.hideWnd();
        }
    }

}
