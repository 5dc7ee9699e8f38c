using UnityEngine;
using GarvaFen;
/// <summary>
/// 红点提示界面
/// Red tip badge: shown with its count while the count is above zero, hidden otherwise.
/// </summary>
public class WCGGGUIWndCommonRedTip : _ATALBasicUISubWnd<WCGGGUIMonoCommonRedTip>
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public WCGGGUIWndCommonRedTip(WCGGGUIMonoCommonRedTip _wnd)
        : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
    }

    /// <summary>
    /// 显示红点数量
    /// </summary>
    /// <param name="_num">数量, 不大于0时隐藏</param>
    public void showRedTipNum(int _num)
    {
        if (null == wnd)
        {
            return;
        }

        if (_num <= 0)
        {
            hideWnd();
            return;
        }

        showWnd();
        ALUGUICommon.setGameObjEnable(wnd.rectRedTip, true);
        ALUGUICommon.setLabelTxt(wnd.textRedTipNum, _num.ToString());
    }
}
