/*
 * Second step of the season settlement. It shows the ranking reward name and icon, and Get Reward
 * swaps the icon for the filled item grid. Hiding runs and clears all callbacks queued through
 * regDelegateOnWndHide, which the parent uses to move on to the grade settlement panel. The close
 * button is bound and is not disabled anywhere here, so the player can leave from the icon stage
 * without opening the grid.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGGGUIWndQualifyingRankingReward : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoQualifyingRankingReward>
{
    private WCGGuiWndTexture _m_wTexIconWnd;
    private WCGGGUIWndCommonItemGrid _m_wItemGrid;
    private Action _m_dOnWndHide;

    /// <summary>
    /// Remembered so that Get Reward does nothing until showRankingReward has received a non-null
    /// result.
    /// </summary>
    private WCGSeasonResult _m_srSeasonResult;

    public WCGGGUIWndQualifyingRankingReward (WCGGGUIMonoQualifyingRankingReward _wnd) : base(_wnd)
    {

    }


    protected override void _onShowWnd ()
    {
        // Each show returns to the icon stage with the grid hidden.
        if (null != _m_wItemGrid)
        {
            _m_wItemGrid.hideWnd();
        }
        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.showWnd();
        }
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
            // Reset drops the icon's texture and resets the grid but keeps both wrappers; they are
            // released only in _onDiscard.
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

    public void showRankingReward (WCGSeasonResult _seasonResult)
    {
        // The result is stored before the null check, so a null result also clears any earlier one
        // and turns Get Reward into a no-op.
        _m_srSeasonResult = _seasonResult;
        if (null == _seasonResult)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtRewardName, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*season_ranking_reward_name", _seasonResult.rankingRewardName));

        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.setTexture(_seasonResult.rankingRewardIcon);
        }

        if (null != _m_wItemGrid)
        {
            // The grid is filled here while hidden; it becomes visible only through
            // _onClickGetRewardBtn.
            _m_wItemGrid.setItemList(true, _seasonResult.rankingItemList.ToArray());
        }

    }

    public void regDelegateOnWndHide (Action _action)
    {
        if (null == _action)
        {
            return;
        }
        // Registrations accumulate into one multicast delegate until the next hide runs and clears
        // it.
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
