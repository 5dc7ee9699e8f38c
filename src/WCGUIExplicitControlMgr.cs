//------------------------------------
//UI显隐管理器（战斗中的UI）
//------------------------------------

using System.Collections.Generic;

public class WCGUIExplicitControlMgr : WCGSingleton<WCGUIExplicitControlMgr>
{
    public WCGUIExplicitControlMgr()
    {
    }

    /// <summary>
    /// 设置战斗UI窗口是否可用
    /// </summary> 
    public void setWndEnable(List<EWCGWndType> _typeList, bool _isShow)
    {
        // A null list does nothing; otherwise each type is applied in list order.
        if (_typeList == null) { return; }
        for (int n = 0; n < _typeList.Count;n++)
        {
            _setWndEnable(_typeList[n], _isShow);
        }
    }

    /// <summary>
    /// 设置战斗UI窗口是否可用
    /// </summary> 
    public void setWndEnable(EWCGWndType _type, bool _isShow)
    {
        _setWndEnable(_type, _isShow);
    }

    /// <summary>
    /// Only TECHNOLOGY, BATTLE_MENU and BATTLE_TASK are handled; other types do nothing. BATTLE_MENU only hides
    /// the menu panel, whatever _isShow is.
    /// </summary>
    private void _setWndEnable(EWCGWndType _type, bool _isShow)
    {
        if (_type == EWCGWndType.TECHNOLOGY)
        {
            _setTechnologyWnd(_isShow);
        }

        if (_type == EWCGWndType.BATTLE_MENU)
        {
            WCGGGUIWndBattleTopBar.instance.hideMenuPanel();
        }

        if (_type == EWCGWndType.BATTLE_TASK)
        {
            // The task window only refreshes itself; _isShow is not passed on.
            WCGGGUIWndBattleTask.instance.refreshViewWithWndType();
        }
    }

    /// <summary>
    /// 设置科技树窗口状态
    /// </summary>
    private void _setTechnologyWnd(bool _isShow)
    {
        // The technology button's enabled state and the tree window's visibility follow the same
        // flag, so hiding the tree also disables the button.
        WCGGGUIWndBattleRecOperationBar.instance.setTechnologyBtnEnable(_isShow);
        if (_isShow)
        {
            WCGGGUIWndBattleTechnologyTrees.instance.showWnd();
        }
        else
        {
            WCGGGUIWndBattleTechnologyTrees.instance.hideWnd();
        }
    }
}
