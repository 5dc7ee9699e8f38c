/*
 * Third step of the season settlement. It shows the last season's grade in the title and on a
 * grade icon sub-window. When hidden, it runs and clears the callbacks queued through
 * regDelegateOnWndHide, which the parent uses to open the grade reward panel.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGGGUIWndQualifyingGradeSettlement : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoQualifyingGradeSettlement>
{

    private WCGGGUIWndGradeIcon _m_wGradeIcon;

    private Action _m_dOnWndHide;

    public WCGGGUIWndQualifyingGradeSettlement (WCGGGUIMonoQualifyingGradeSettlement _wnd) : base(_wnd)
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
        // Unlike the reward panels, reset also fires the pending callback, so a reset advances the
        // sequence just as a hide would. Clearing it after it runs means a later hide finds
        // nothing to call.
        if (null != _m_dOnWndHide)
        {
            _m_dOnWndHide();
            _m_dOnWndHide = null;
        }


        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.resetWnd();
        }
    }

    protected override void _onDiscard ()
    {
        _m_dOnWndHide = null;
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.discard();
        }
        _m_wGradeIcon = null;
    }

    protected override void _onWndInitDone ()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

        if (null != wnd.monoGradeIcon)
        {
            _m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }

    }


    public void showGradesSettlement (WCGSeasonResult _seasonResult)
    {
      
        if (null == _seasonResult)
        {
            return;
        }

        // The same lastGrades value fills both the title text and the icon.
        ALUGUICommon.setLabelTxt(wnd.txtTitle, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*season_settlement_grade_title", _seasonResult.lastGrades));

        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.setGrades(_seasonResult.lastGrades, 0, 0);
        }

    }

    public void regDelegateOnWndHide (Action _action)
    {
        if (null == _action)
        {
            return;
        }
        // A second registration is appended with += and runs after the first.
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
