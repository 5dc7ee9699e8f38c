using UnityEngine;
using GarvaFen;
/// <summary>
/// 种族页签界面
/// </summary>
public class WCGGGUIWndCommonRaceTabItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonRaceTabItem>
{
    /// <summary>
    /// 种族被点击回调
    /// </summary>
    private System.Action<WCGGGUIWndCommonRaceTabItem> _m_dClickDelegate = null;

    /// <summary>
    /// 红点提示界面
    /// </summary>
    private WCGGGUIWndCommonRedTip _m_wRedTipWnd = null;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public WCGGGUIWndCommonRaceTabItem(WCGGGUIMonoCommonRaceTabItem _wnd)
        : base(_wnd)
    {
    }

    /// <summary>
    /// The race of this tab; 0 with no mono.
    /// </summary>
    public long RaceID
    {
        get { return null == wnd ? 0 : wnd.raceId; }
    }

    /// <summary>
    /// 红点提示界面
    /// </summary>
    public WCGGGUIWndCommonRedTip redTipWnd
    {
        get
        {
            return _m_wRedTipWnd;
        }
    }

    /// <summary>
    /// 种族被点击回调
    /// </summary>
    public System.Action<WCGGGUIWndCommonRaceTabItem> clickDelegate
    {
        get
        {
            return _m_dClickDelegate;
        }
        set
        {
            // The tab passes itself, so one handler can serve every race tab and tell them apart.
            _m_dClickDelegate = value;
        }
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    protected override void _onShowWnd()
    {
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// 重置界面
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wRedTipWnd)
        {
            // Reset keeps clickDelegate, and only discard clears it.
            _m_wRedTipWnd.resetWnd();
        }

    }

    /// <summary>
    /// 丢弃界面
    /// </summary>
    protected override void _onDiscard()
    {
        // Dropped on discard so the tab no longer holds the owner's handler.
        _m_dClickDelegate = null;

        if (null != _m_wRedTipWnd)
        {
            _m_wRedTipWnd.discard();
        }
        _m_wRedTipWnd = null;
    }

    /// <summary>
    /// 界面wnd对象初始化完成
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // 红点
        if (wnd.monoRedTip != null)
        {
            // Only built when the prefab has a red tip, and every red-tip call below is
            // null-guarded.
            _m_wRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoRedTip);
        }

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="_isSelect">是否选中</param>
    public void setSelected(bool _isSelect)
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.tgeSelect)
        {
            // Only changes the toggle; clickDelegate is not called.
            wnd.tgeSelect.isOn = _isSelect;
        }
    }

    /// <summary>
    /// 点击切换标签按钮
    /// </summary>
    /// <param name="_go">按钮gameObject</param>
    private void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate(this);
        }
    }

    /// <summary>
    /// 点击选择按钮
    /// </summary>
    public void clickSelectButton()
    {
        // Lets code select this tab as if it were clicked. The null gameObject is never read.
        _onClickSelectButton(null);
    }

    /// <summary>
    /// 显示红点提示
    /// </summary>
    public void showRedTip()
    {
        // The badge number comes from WCGCardInfoMgr for this tab's raceId.
        _showRedTip(WCGCardInfoMgr.instance.getRaceCanCombineCardNum(wnd.raceId));
    }

    /// <summary>
    /// 显示红点提示
    /// </summary>
    private void _showRedTip(int _num)
    {
        if (null != _m_wRedTipWnd)
        {
            _m_wRedTipWnd.showRedTipNum(_num);
        }
    }
}
