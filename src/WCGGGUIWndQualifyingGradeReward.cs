/*
 * Fourth step of the season settlement. It shows the grade reward name and icon texture first;
 * then Get Reward swaps the icon for the item grid and enables the close button. Closing hides the
 * window, and _onHideWnd runs and then clears every callback queued through regDelegateOnWndHide,
 * which is how the next step starts. showGradesReward writes to wnd and the owned sub-windows, so
 * it needs the window initialised.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGGGUIWndQualifyingGradeReward : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoQualifyingGradeReward>
{
    private WCGGuiWndTexture _m_wTexIconWnd;
    private WCGGGUIWndCommonItemGrid _m_wItemGrid;
    private Action _m_dOnWndHide;
    /// <summary>
    /// False while the icon stage is shown and true after Get Reward; it also sets whether the
    /// close button is active.
    /// </summary>
    private bool _m_bIsShowItemGrid;

    /// <summary>
    /// Kept so that Get Reward does nothing until a result has been supplied.
    /// </summary>
    private WCGSeasonResult _m_srSeasonResult;

    public WCGGGUIWndQualifyingGradeReward (WCGGGUIMonoQualifyingGradeReward _wnd) : base(_wnd)
    {

    }


    protected override void _onShowWnd ()
    {
        // Every show starts back at the icon stage with the close button off, so the player must
        // press Get Reward before the close button can be used.
        _m_bIsShowItemGrid = false;
        if (null != _m_wItemGrid)
        {
            _m_wItemGrid.hideWnd();
        }
        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.showWnd();
        }
        ALUGUICommon.setGameObjEnable(wnd.btnClose, _m_bIsShowItemGrid);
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
        if (null != _m_wTexIconWnd)
        {
            // Reset calls discardTexture on the icon and resets the grid, keeping both wrappers
            // for the next show.
            _m_wTexIconWnd.discardTexture();
        }
        if (null != _m_wItemGrid)
        {
            _m_wItemGrid.resetWnd();
        }
    }

    protected override void _onDiscard ()
    {
        _m_dOnWndHide = null;
        _m_srSeasonResult = null;
        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.discard();
        }
        _m_wTexIconWnd = null;
        if (null != _m_wItemGrid)
        {
            _m_wItemGrid.discard();
        }
        _m_wItemGrid = null;
        _m_bIsShowItemGrid = false;
    }

    protected override void _onWndInitDone ()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnGetReward, _onClickGetRewardBtn);

       
        if (null != wnd.icon)
        {
            _m_wTexIconWnd = new WCGGuiWndTexture(wnd.icon);
        }

        if (null != wnd.monoRewardGrid)
        {
            _m_wItemGrid = new WCGGGUIWndCommonItemGrid(wnd.monoRewardGrid);
        }
     
    }


    public void showGradesReward (WCGSeasonResult _seasonResult)
    {
        _m_srSeasonResult = _seasonResult;
        if (null == _seasonResult)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtRewardName, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*season_grades_reward_name", _seasonResult.gradesRewardName));

        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.setTexture(_seasonResult.gradesRewardIcon);
        }

        if (null != _m_wItemGrid)
        {
            // The grid is filled here but stays hidden until Get Reward shows it.
            _m_wItemGrid.setItemList(true, _seasonResult.gradesItemList.ToArray());
        }

    }

    public void regDelegateOnWndHide (Action _action)
    {
        if (null == _action)
        {
            return;
        }
        // Several registrations before a hide are combined into one multicast delegate, and that
        // hide invokes them all in registration order.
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

    private void _onClickGetRewardBtn (GameObject _go)
    {
        if (null == _m_srSeasonResult)
        {
            return;
        }

        _m_bIsShowItemGrid = true;
        ALUGUICommon.setGameObjEnable(wnd.btnClose, _m_bIsShowItemGrid);
        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.hideWnd();
        }
        if (null != _m_wItemGrid)
        {
            _m_wItemGrid.showWnd();
        }
    }


}
