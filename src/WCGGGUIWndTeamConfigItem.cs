/*
 * One team configuration preset in the list. setItem stores the entry and shows its translated
 * name. The select button passes the stored entry to clickDelegate when one is set.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
//==============================
/*Class: WCGGGUIWndTeamConfigItem 

 * Desc: 卡组方案设置窗口Item
 * */
//==============================
public class WCGGGUIWndTeamConfigItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoTeamConfigItem> {
    private System.Action<WCGTeamConfigRefObj> _m_dClickDelegate;
    /// <summary>
    /// Stays null until setItem receives a non-null entry.
    /// </summary>
    private WCGTeamConfigRefObj _m_dTeamConfigRef;

    public WCGGGUIWndTeamConfigItem(WCGGGUIMonoTeamConfigItem _wnd) : base(_wnd) {
        // With no handler assigned, clicks do nothing.
        _m_dClickDelegate = null;
    }
    #region func-get/set
    public Action<WCGTeamConfigRefObj> clickDelegate {
        get { return _m_dClickDelegate; }
        // Assigning through the setter replaces the whole handler chain; the grid adds to it with
        // +=.
        set { _m_dClickDelegate = value; }
    }
    #endregion

    #region func-override
    protected override void _onShowWnd() {
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
    }

    protected override void _onDiscard() {  
    }
    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }
    #endregion

    #region func
    public void setItem(WCGTeamConfigRefObj _teamConfigRef) {
        if(_teamConfigRef == null) {
            return;
        }
        _m_dTeamConfigRef = _teamConfigRef;
        if(wnd != null) {
            ALUGUICommon.setLabelTxt(wnd.descText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_teamConfigRef.name));
        }
    }
    #endregion

    #region func-delegate
    private void _onClickSelectButton(GameObject _go) {
        if(_m_dClickDelegate != null) {
            // The entry passed may be null if setItem never succeeded; the grid's handler ignores
            // null.
            _m_dClickDelegate(_m_dTeamConfigRef);
        }
    }
    #endregion
}
