/*
 * First step of the season settlement. It shows the last ranking in the title and in its own
 * label. On close, it runs and clears the callbacks queued through regDelegateOnWndHide, so the
 * parent can show the ranking reward next.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGGGUIWndQualifyingRankingSettlement : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoQualifyingRankingSettlement>
{

    private Action _m_dOnWndHide;

    public WCGGGUIWndQualifyingRankingSettlement (WCGGGUIMonoQualifyingRankingSettlement _wnd) : base(_wnd)
    {

    }

    protected override void _onShowWnd ()
    {
    }

    protected override void _onHideWnd ()
    {
        if (null != _m_dOnWndHide)
        {
            _m_dOnWndHide();
            _m_dOnWndHide = null;
        }
    }


    protected override void _onReset ()
    {
    }

    protected override void _onDiscard ()
    {
        // Discard drops pending callbacks without calling them, unlike hiding.
        _m_dOnWndHide = null;
    }

    protected override void _onWndInitDone ()
    {
        if (null == wnd)
        {
            return;
        }

        // Close only hides the panel; the hide path is what moves the sequence on.
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }



    public void showRankingSettlement (WCGSeasonResult _seasonResult)
    {
        if (null == _seasonResult)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.txtSeasonName, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*season_settlement_ranking_title", _seasonResult.lastRanking));
        // lastRanking goes straight into the label. The parent shows this panel only when
        // lastRanking is zero or above.
        ALUGUICommon.setLabelTxt(wnd.txtRanking, _seasonResult.lastRanking);
    }

    public void regDelegateOnWndHide (Action _action)
    {
        if (null == _action)
        {
            return;
        }
        if (null == _m_dOnWndHide)
        {
            _m_dOnWndHide = _action;
        }
        else
        {
            _m_dOnWndHide += _action;
        }
    }

    private void _onClickCloseBtn (GameObject _go)
    {
        hideWnd();
    }


}
