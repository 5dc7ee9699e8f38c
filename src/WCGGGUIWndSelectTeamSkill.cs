/*
 * Shows a window where the player picks team skills. The window is created on first access and
 * shared. Once the prefab is ready, a grid sub-window is built over wnd.teamSkillGrid, and its
 * item-click callback goes to _onClickUseTeamSkill, which toggles a skill in the in-use list taken
 * from WCGGGUIWndTeamSkillBar. Showing the window shows and refills the grid. Closing hides the
 * window and then invokes UseTeamSkillDelegate with this window. Discarding tears the grid down
 * and drops that callback.
 */
using System;
using System.Collections.Generic;

using GarvaFen;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// UI:窗口 选择队伍技能
/// </summary>
public class WCGGGUIWndSelectTeamSkill : _ATALBasicUIWnd<WCGGGUIMonoSelectTeamSkill> {
    /// <summary>
    /// 单例 选择队伍技能窗口
    /// </summary>
    private static WCGGGUIWndSelectTeamSkill _g_instance;

    /// <summary>
    /// 成功选择队伍技能的回调
    /// </summary>
    private Action<WCGGGUIWndSelectTeamSkill> _m_aUseTeamSkillDelegate;
    /// <summary>
    /// Invoked only from the close handler, after hideWnd. _onDiscard clears it, so a caller must
    /// assign it again once the window has been discarded.
    /// </summary>
    public Action<WCGGGUIWndSelectTeamSkill> UseTeamSkillDelegate {
        get {
            return _m_aUseTeamSkillDelegate;
        }
        set {
            _m_aUseTeamSkillDelegate = value;
        }
    }

    /// <summary>
    /// 组件 选择技能
    /// </summary>
    private WCGGGUIWndSelectTeamSkillGrid _m_wSelectTeamSkillGrid;
    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGGGUIWndSelectTeamSkill()
        : base(EALUIWndLayer.NORMAL) {
    }

    /// <summary>
    /// 选择队伍技能预设资源路径
    /// </summary>
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoSelectTeamSkill.assetPath;
        }
    }

    /// <summary>
    /// 选择队伍技能GameObject名称
    /// </summary>
    protected override string _monoObjName {
        get {
            return WCGGGUIMonoSelectTeamSkill.objName;
        }
    }

    /// <summary>
    /// 资源管理器
    /// </summary>
    protected override ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// 获取实例(单例)
    /// </summary>
    public static WCGGGUIWndSelectTeamSkill instance {
        get {
            // Created on first access and returned unchanged on every later access.
            if ( null == _g_instance ) {
                _g_instance = new WCGGGUIWndSelectTeamSkill();
            }
            return _g_instance;
        }
    }

    #region override method

    /// <summary>
    /// 销毁时调用
    /// </summary>
    protected override void _onDiscard() {
        if ( null != _m_wSelectTeamSkillGrid ) {
            _m_wSelectTeamSkillGrid.discard();
        }
        _m_wSelectTeamSkillGrid = null;
        _m_aUseTeamSkillDelegate = null;
    }

    /// <summary>
    /// 隐藏时调用
    /// </summary>
    protected override void _onHideWnd() {
    }

    /// <summary>
    /// 重置时调用
    /// </summary>
    protected override void _onReset() {
        if ( null != _m_wSelectTeamSkillGrid ) {
            _m_wSelectTeamSkillGrid.resetWnd();
        }
    }

    /// <summary>
    /// 显示时调用
    /// </summary>
    protected override void _onShowWnd() {
        if (null != _m_wSelectTeamSkillGrid) {
            _m_wSelectTeamSkillGrid.showWnd();
            // The refill runs after showWnd and pulls the current full and in-use skill lists from
            // the skill bar, so the marks reflect the bar's lists at the moment the window opens.
            _m_wSelectTeamSkillGrid.refreTeamSkillGrid();
        }
    }

    /// <summary>
    /// Wnd初始化完的时候调用
    /// </summary>
    protected override void _onWndInitDone() {
        if ( null == wnd ) {
            return;
        }
        // The grid exists only if wnd was available at this point. Every other hook checks it for
        // null, so they do nothing until initialisation has succeeded.
        _m_wSelectTeamSkillGrid = new WCGGGUIWndSelectTeamSkillGrid( wnd.teamSkillGrid );
        _m_wSelectTeamSkillGrid.ClickUseTeamSkillDelegate = _onClickUseTeamSkill;
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickBack);
    }
    #endregion


    /// <summary>
    /// 按下关闭按钮
    /// </summary>
    void _onClickBack(GameObject _go) {
        hideWnd();
        if ( null != _m_aUseTeamSkillDelegate ) {
            _m_aUseTeamSkillDelegate(this);
        }
    }

    /// <summary>
    /// 按下使用队伍技能按钮
    /// </summary>
    void _onClickUseTeamSkill( WCGGGUIWndTeamSkillItem _item ) {
        List<TeamSkillObj> useTeamSkillList = WCGGGUIWndTeamSkillBar.instance.getUseTeamSkillObjList();
        if ( null == useTeamSkillList || _item == null || null == wnd) {
            return;
        }
        // Toggle rule: a skill already in the list is unmarked and removed. Otherwise it is added
        // only while the count is below wnd.selectTeamSkillMax. Example: with a max of 3 and 3
        // chosen, clicking a fourth only logs a message, while clicking one of the chosen three
        // brings the count to 2. The list object returned by the skill bar is edited in place.
        if ( useTeamSkillList.Contains(_item.getTeamSkillObj()) ) {
            _item.setUseTeamSkill(false);
            useTeamSkillList.Remove( _item.getTeamSkillObj() );
        }
        else if ( useTeamSkillList.Count < wnd.selectTeamSkillMax ) {
            _item.setUseTeamSkill(true);
            useTeamSkillList.Add(_item.getTeamSkillObj());
        }
        else {
            Debug.Log("无法选择该技能");
        }
    }
}
