/*
 * Drives the skill grid inside the team skill selection window. It creates one item wrapper per
 * cell and fills the cells from the skill lists held by the skill bar. refreTeamSkillGrid stores
 * the bar's full and in-use lists, then sets the item count to the full list's length. A detail
 * click on an item opens the skill details window. A use click is passed on to
 * ClickUseTeamSkillDelegate, which the owning selection window assigns.
 */
using System;
using System.Collections.Generic;

using GarvaFen;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// UI:Wnd 选择队伍技能背包格子
/// </summary>
public class WCGGGUIWndSelectTeamSkillGrid : _AALUGUIBasicGridSubWnd<WCGGGUIMonoTeamSkillItem, WCGGGUIMonoSelectTeamSkillGrid, WCGGGUIWndTeamSkillItem>{
    /// <summary>
    /// 当前队伍技能列表
    /// </summary>
    List<TeamSkillObj> _m_lTeamSkillObjList;
    /// <summary>
    /// 当前技能使用列表
    /// </summary>
    List<TeamSkillObj> _m_lUseTeamSkillObjList;

    /// <summary>
    /// 当点击使用队伍技能时的回调
    /// </summary>
    private Action<WCGGGUIWndTeamSkillItem> _m_aClickUseTeamSkillDelegate;
    public Action<WCGGGUIWndTeamSkillItem> ClickUseTeamSkillDelegate {
        get {
            return _m_aClickUseTeamSkillDelegate;
        }
        set {
            _m_aClickUseTeamSkillDelegate = value;
        }
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGGGUIWndSelectTeamSkillGrid(WCGGGUIMonoSelectTeamSkillGrid _wnd)
        : base(_wnd) {
    }

    #region override method

    /// <summary>
    /// 创建Item
    /// </summary>
    protected override WCGGGUIWndTeamSkillItem _createItemWnd(WCGGGUIMonoTeamSkillItem _itemMono) {
        // Both item callbacks are attached with += on a newly created item, so each handler is
        // subscribed once per item.
        WCGGGUIWndTeamSkillItem item = new WCGGGUIWndTeamSkillItem( _itemMono );
        item.ClickItemDetDelegate += _onClickTeamSkillDetails;
        item.ClickUseItemDelegate += _onClickUseTeamSkill;
        return item;
    }

    /// <summary>
    /// 销毁时调用
    /// </summary>
    protected override void _onDiscard() {
        _m_aClickUseTeamSkillDelegate = null;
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
    }

    /// <summary>
    /// 显示时调用
    /// </summary>
    protected override void _onShowWnd() {
    }

    /// <summary>
    /// Wnd初始化完的时候调用
    /// </summary>
    protected override void _onWndInitDone() {
    }

    /// <summary>
    /// 刷新Item
    /// </summary>
    protected override void _refreshItemwnd(WCGGGUIWndTeamSkillItem _itemMono, int _itemIdx) {
        // Bails out while the lists have not been fetched or when the index lies past the skill
        // list, leaving the cell as it was.
        if ( _itemMono == null || null == _m_lTeamSkillObjList || _itemIdx >= _m_lTeamSkillObjList.Count || null == _m_lUseTeamSkillObjList ) {
            return;
        }
        TeamSkillObj item = _m_lTeamSkillObjList[_itemIdx];
        if (null == item) {
            return;
        }
        _itemMono.initItem(item);
        // The used mark is recomputed on each refresh from membership in the in-use list, so the
        // cell matches that list at refresh time, whatever marks clicks set before.
        if ( _m_lUseTeamSkillObjList.Contains(item) ) {
            _itemMono.setUseTeamSkill(true);
        }
        else {
            _itemMono.setUseTeamSkill(false);
        }
    }

    #endregion

    /// <summary>
    /// 点击技能详情
    /// </summary>
    private void _onClickTeamSkillDetails(WCGGGUIWndTeamSkillItem _item){
        WCGGGUIWndTeamSkillDetails.instance.showWnd();
        // The window is shown before its data is set. The skill comes from the clicked item.
        WCGGGUIWndTeamSkillDetails.instance.initTeamSkillData(_item.getTeamSkillObj());
    }

    /// <summary>
    /// 点击选择技能
    /// </summary>
    void _onClickUseTeamSkill( WCGGGUIWndTeamSkillItem _item ) {
        // If no delegate has been assigned, the click is ignored.
        if ( null != _m_aClickUseTeamSkillDelegate ) {
            _m_aClickUseTeamSkillDelegate( _item );
        }
    }

    /// <summary>
    /// 刷新队伍技能窗口
    /// </summary>
    public void refreTeamSkillGrid() {
        _m_lTeamSkillObjList = WCGGGUIWndTeamSkillBar.instance.getAllTeamSkillObjList();
        _m_lUseTeamSkillObjList = WCGGGUIWndTeamSkillBar.instance.getUseTeamSkillObjList();
        // A null skill list gives an empty grid instead of failing.
        if ( null == _m_lTeamSkillObjList ) {
            setItemCount(0);
        }
        else {
            setItemCount(_m_lTeamSkillObjList.Count);
        }
    }
}
