/*
 * One application row. It wraps the player icon and grade icon sub-windows and fills them, plus
 * the level label, from an application record. Its buttons send accept or reject for that record's
 * sId to the guild manager. The stored record is the only state the buttons read.
 */
using UnityEngine;

using GarvaFen;

/// <summary>
/// 申请网格每一个项
/// </summary>
public class WCGGGUIWndGuildApplyItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoGuildApplyItem>
{
    #region ======构造方法========================================
    public WCGGGUIWndGuildApplyItem(WCGGGUIMonoGuildApplyItem _wnd) : base(_wnd) { }
    #endregion

    #region ======基类方法========================================

    protected override void _onShowWnd() {
        // The icon sub-windows are shown along with the row; each exists only if its mono was
        // present at init.
        if (_m_wPlayerIconWnd != null) _m_wPlayerIconWnd.showWnd();
        if (_m_wGradeIconWnd != null) _m_wGradeIconWnd.showWnd();
    }

    protected override void _onHideWnd() { }

    protected override void _onReset() {
        if (_m_wPlayerIconWnd != null) _m_wPlayerIconWnd.resetWnd();
        if (_m_wGradeIconWnd != null) _m_wGradeIconWnd.resetWnd();
    }

    protected override void _onDiscard() {
        if (_m_wPlayerIconWnd != null) _m_wPlayerIconWnd.discard();
        _m_wPlayerIconWnd = null;

        if (_m_wGradeIconWnd != null) _m_wGradeIconWnd.discard();
        _m_wGradeIconWnd = null;
    }

    protected override void _onWndInitDone() {
        if (null == wnd) return;
        if (wnd.monoPlayerIcon != null) _m_wPlayerIconWnd = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        if (wnd.monoGradeIcon != null) _m_wGradeIconWnd = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);

        ALUGUICommon.combineBtnClick(wnd.btnReject, _onClickRejectButton);
        ALUGUICommon.combineBtnClick(wnd.btnAgres, _onClickAgreeButton);
    }
    #endregion

    #region ======公共方法=====================================
    /// <summary>按加载的引用设定公会申请信息</summary>
    public void setMemberInfo(WCGGuildApplyInfo _appInfo) {
        // The record is stored before the null check, so null clears it and disables both button
        // requests, while the previous text and icons stay on screen.
        _m_gaiApplyInfo = _appInfo;
        if (_appInfo == null) return;

        // Each sub-window is filled only if it was created at init; the uid text is built through
        // the translation table.
        if (_m_wPlayerIconWnd != null) _m_wPlayerIconWnd.setPlayerIcon(_appInfo.icon, _appInfo.name, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*uid", _appInfo.uId));
        if (_m_wGradeIconWnd != null) _m_wGradeIconWnd.setGrades(_appInfo.gradeId, _appInfo.starHoner, _appInfo.legeondScore);
        ALUGUICommon.setLabelTxt(wnd.txtPlayerLevel,WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level",_appInfo.playerLevel));

    }
    #endregion

    #region ======内部方法=====================================
    /// <summary> 点击“拒绝按钮”时执行 </summary>
    private void _onClickRejectButton(GameObject _go) {
        if (_m_gaiApplyInfo == null) return;
        // Reject passes false for this record's sId; a row with no record sends nothing.
        WCGSingleton<WCGGuildMgr>.instance.reqDealGuildApply(_m_gaiApplyInfo.sId, false);
    }

    /// <summary> 点击“接受按钮”时执行 </summary>
    private void _onClickAgreeButton(GameObject _go) {
        if (_m_gaiApplyInfo == null) return;
       // Accept passes true for the same sId.
       WCGSingleton<WCGGuildMgr>.instance.reqDealGuildApply(_m_gaiApplyInfo.sId, true);
    }
    #endregion

    #region ======内部变量===================================

    /// <summary> 玩家Icon窗口操作引用 </summary>
    private WCGGGUIWndPlayerIcon _m_wPlayerIconWnd;
    /// <summary> 段位窗口操作引用 </summary>
    private WCGGGUIWndGradeIcon _m_wGradeIconWnd;
    /// <summary> 申请信息 </summary>
    private WCGGuildApplyInfo _m_gaiApplyInfo;



    #endregion
}
