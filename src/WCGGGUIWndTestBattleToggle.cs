using UnityEngine;
using System;
/// <summary>
/// 复选框界面
/// </summary>
public class WCGGGUIWndTestBattleToggle : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
{
    /// <summary>
    /// 当前的toggle类型
    /// </summary>
    private EWCGTestBattleToggle _m_eToggleType;

    /// <summary>
    /// 点击时调用
    /// </summary>
    public Action<EWCGTestBattleToggle> onClickToggle = null;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public WCGGGUIWndTestBattleToggle(WCGGGUIMonoCommonToggle _wnd, EWCGTestBattleToggle _toggleType) : base(_wnd)
    {
        _m_eToggleType = _toggleType;
    }

    /// <summary>
    /// 得到toggle类型
    /// </summary>
    public EWCGTestBattleToggle toggleType
    {
        get
        {
            return _m_eToggleType;
        }
    }

    /// <summary>
    /// 点击响应事件
    /// </summary>
    protected override void _onClickSelectButton(UnityEngine.GameObject _go)
    {
        // Replaces the base click: it reports this toggle's type, and the inherited clickDelegate
        // is never called for this class.
        if (onClickToggle != null)
        {
            onClickToggle(_m_eToggleType);
        }
    }
}
