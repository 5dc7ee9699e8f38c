using UnityEngine;
using GarvaFen;
/// <summary>
/// 复选框界面
/// </summary>
public class _ATWCGGGUIWndToggleItem<T> : _ATALBasicUISubWnd<T> where T : WCGGGUIMonoCommonToggle
{
    /// <summary>
    /// 点击回调
    /// </summary>
    private System.Action<bool> _m_dClickDelegate = null;

    /// <summary>
    /// 红点提示界面
    /// </summary>
    private WCGGGUIWndCommonRedTip _m_wRedTipWnd = null;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public _ATWCGGGUIWndToggleItem(T _wnd)
        : base(_wnd)
    {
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
    /// 选择回调
    /// </summary>
    public System.Action<bool> clickDelegate
    {
        get
        {
            return _m_dClickDelegate;
        }
        set
        {
            _m_dClickDelegate = value;
        }
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    public override void showWnd()
    {
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    public override void hideWnd()
    {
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
            // Reset keeps clickDelegate, and only the red tip is reset.
            _m_wRedTipWnd.resetWnd();
        }
    }

    /// <summary>
    /// 丢弃界面
    /// </summary>
    protected override void _onDiscard()
    {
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

        // The click handler reads tgeSelect, so it must be assigned whenever a clickDelegate is
        // set.
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
        if (wnd.monoRedTip != null)
        {
            // Created only when the prefab has a red tip; otherwise showRedTipNum does nothing.
            _m_wRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoRedTip);
        }
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="_isSelect">是否选中</param>
    public virtual void setSelected(bool _isSelect)
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.tgeSelect)
        {
            // Only sets the toggle; clickDelegate isn't called.
            wnd.tgeSelect.isOn = _isSelect;
        }
    }

    /// <summary>
    /// 点击选择按钮
    /// </summary>
    /// <param name="_go">按钮gameObject</param>
    protected virtual void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            // Passes the opposite of the current isOn, the state the click asks for. The toggle
            // itself isn't changed here.
            _m_dClickDelegate(!wnd.tgeSelect.isOn);
        }
    }

    /// <summary>
    /// 点击选择按钮
    /// </summary>
    public void clickSelectButton()
    {
        // Simulates a click. Subclasses that override _onClickSelectButton get the same call with
        // a null gameObject.
        _onClickSelectButton(null);
    }

    /// <summary>
    /// 显示红点提示
    /// </summary>
    public void showRedTipNum(int _num)
    {
        if (null != _m_wRedTipWnd)
        {
            _m_wRedTipWnd.showRedTipNum(_num);
        }
    }
}
