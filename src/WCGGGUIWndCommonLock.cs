using UnityEngine;
using GarvaFen;
/// <summary>
/// 功能未解锁界面
/// </summary>
public class WCGGGUIWndCommonLock : _ATALBasicUISubWnd<WCGGGUIMonoCommonLock>
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public WCGGGUIWndCommonLock(WCGGGUIMonoCommonLock _wnd)
        : base(_wnd)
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
    }

    /// <summary>
    /// 丢弃界面
    /// </summary>
    protected override void _onDiscard()
    {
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

        // Bound once at init, so every click lands in _onClickSelectButton.
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void _refreshWindow()
    {
        // The unlock row is keyed by the prefab's wnd.type. With no row, the tip label keeps its
        // current text.
        WCGFunctionUnlockRefObj funLock = WCGRefCoreMgr.instance.unlockMap.getRef((int)wnd.type);
        if (null != funLock)
        {
            ALUGUICommon.setLabelTxt(wnd.txtUnlockTip, WCGTextTranslate.instance.getLanguage(funLock.unlock_tip));
        }
    }


    /// <summary>
    /// 点击选择按钮
    /// </summary>
    /// <param name="_go">按钮gameObject</param>
    private void _onClickSelectButton(GameObject _go)
    {
        // The button only shows the configured selectTip as a centered hint and never opens the
        // locked feature.
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGTextTranslate.instance.getLanguage(wnd.selectTip));
    }


}
