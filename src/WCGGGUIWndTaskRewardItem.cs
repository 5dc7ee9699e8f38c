/*
 * Displays one reward slot. It wraps a common item view built from the slot's item mono, passes
 * each reward's show data to it, and toggles a received mark.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 任务奖励显示
/// </summary>
public class WCGGGUIWndTaskRewardItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoTaskRewardItem>
{
    /// <summary>
    /// 物品请求控制器
    /// </summary>
    private WCGGGUIWndCommonItem _m_wItemWnd;

    public WCGGGUIWndTaskRewardItem(WCGGGUIMonoTaskRewardItem _wnd) : base(_wnd) { }

    #region 重载接口
    /// <summary>
    /// Showing the slot also shows the inner item view; hiding does nothing extra for it.
    /// </summary>
    protected override void _onShowWnd()
    {
        if (_m_wItemWnd != null)
        {
            _m_wItemWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wItemWnd != null)
        {
            _m_wItemWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wItemWnd != null)
        {
            _m_wItemWnd.discard();
        }
        _m_wItemWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) return;

        if (null != wnd.monoItem)
        {
            _m_wItemWnd = new WCGGGUIWndCommonItem(wnd.monoItem);
        }
    }
    #endregion
    /// <summary>
    /// When the view lacks an item mono, no controller exists and the data is ignored.
    /// </summary>
    public void setTaskRewardItem(ItemShowData _data)
    {
        if (_m_wItemWnd != null)
        {
            _m_wItemWnd.setItem(_data, true);
        }
    }

    public void showReceivedMark(bool _show)
    {
        ALUGUICommon.setGameObjEnable(wnd.receivedGoMark, _show);
    }
}
