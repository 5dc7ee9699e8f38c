/*
 * Shows the reward items of a single mail in a common item grid, with a confirm button that hides
 * the window. The grid is created in _onWndInitDone only when the prefab provides
 * emailRewardItemMono, and reset and discard pass through to it.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndRewardItemEmailAccessWnd : _ATALBasicUISubWnd<WCGGGUIMonoRewardItemEmailAccess>
{
    private WCGGGUIWndCommonItemGrid _m_wEmailRewardGrid;
	public WCGGGUIWndRewardItemEmailAccessWnd(WCGGGUIMonoRewardItemEmailAccess _wnd)
		: base(_wnd)
    { }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (null != _m_wEmailRewardGrid)
        {
            _m_wEmailRewardGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wEmailRewardGrid)
        {
            _m_wEmailRewardGrid.discard();
        }
        // Nulling after discard makes a later reset skip the grid.
        _m_wEmailRewardGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.emailRewardItemMono)
        {
            _m_wEmailRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.emailRewardItemMono);
        }
        wnd.comfirmBtn.combineBtnClick(_onComfirmBtnClick);
    }

    private void _onComfirmBtnClick(GameObject go)
    {
        hideWnd();
    }

    /// <summary>
    /// Returns without showing when the mail or the grid is missing. Otherwise it hands the mail's
    /// UniformIDS to the grid and shows the window.
    /// </summary>
    private void initItem(WCGEmailInfo _emailInfo)
    {
        if (_emailInfo == null)
        {
            return;
        }
        if(null == _m_wEmailRewardGrid)
        {
            return;
        }
        _m_wEmailRewardGrid.setItemList(false, _emailInfo.UniformIDS.ToArray());
        showWnd();
    }

}
