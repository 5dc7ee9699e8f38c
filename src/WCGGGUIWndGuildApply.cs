/*
 * Guild application window. It is a singleton that, on each show, fills its grid with the guild
 * manager's application list and listens for list change messages until hidden. The grid wrapper
 * is created once the prefab is initialized and is reset or discarded along with the window. The
 * close button leaves through the UI queue's escape rollback.
 */
using UnityEngine;

using GarvaFen;

/// <summary>
/// 公会申请界面
/// 需要引用：<see cref="GarvaFen.ALUGUICommon.combineBtnClick"/>
/// </summary>
public class WCGGGUIWndGuildApply : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildApply>
{
    #region ======单例===================================================

    /// <summary>单例对象</summary>
    private static WCGGGUIWndGuildApply _g_instance = new WCGGGUIWndGuildApply();

    #endregion

    #region ======公共方法引用===========================================

    /// <summary>单例的引用方式</summary>
    public static WCGGGUIWndGuildApply instance {
        get {
            // The static field is filled when the class initializes, so this branch matters only
            // if the field is ever null.
            if (null == _g_instance) _g_instance = new WCGGGUIWndGuildApply();
            return _g_instance;
        }
    }

    #endregion

    #region ======基类方法===============================================

    /// <summary>构造方法</summary>
    public WCGGGUIWndGuildApply() : base(EALUIWndLayer.NORMAL) { }

    /// <summary>预置体名字</summary>
    protected override string _monoAssetPath {
        get { return WCGGGUIMonoGuildApply.assetPath; }
    }

    /// <summary>资源对象名字</summary>
    protected override string _monoObjName {
        get { return WCGGGUIMonoGuildApply.objName; }
    }

    /// <summary>资源管理器</summary>
    protected override ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd() {
        // Pairing this with the removal in _onHideWnd limits updates to the shown window. The list
        // is also drawn once right away rather than waiting for a change message.
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_APPLY_LIST_CHANGE, _onGuildApplyListChg);
        _showApplyList();
    }


    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_APPLY_LIST_CHANGE, _onGuildApplyListChg);
    }

    protected override void _onReset() {
        if (_m_wApplyGrid != null) _m_wApplyGrid.resetWnd();
    }

    protected override void _onDiscard() {
        if (_m_wApplyGrid != null) _m_wApplyGrid.discard();
        _m_wApplyGrid = null;
    }

    protected override void _onWndInitDone() {
        if (null == wnd) return;
        
        if (wnd.monoApplyGrid != null) _m_wApplyGrid = new WCGGGUIWndGuildApplyGrid(wnd.monoApplyGrid);

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseButton);
    }
    #endregion

    #region ======内部方法===============================================
    private void _showApplyList() {
        if (_m_wApplyGrid != null) {
            // The grid is shown before its list is set; setMemberList then sizes it.
            _m_wApplyGrid.showWnd();
            _m_wApplyGrid.setMemberList(WCGSingleton<WCGGuildMgr>.instance.guild.applyList);
        }
    }

    private void _onClickCloseButton(GameObject _go) {
        // Closing goes through the UI queue's escape rollback.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    /// <summary> 公会申请列表改变方法 </summary>
    private void _onGuildApplyListChg(params object[] _objs) {
        // The whole list is re-read from the guild manager; the message arguments are not used.
        if (_m_wApplyGrid != null) _m_wApplyGrid.setMemberList(WCGSingleton<WCGGuildMgr>.instance.guild.applyList);
    }
    #endregion

    #region ======内部字段===============================================
    public WCGGGUIWndGuildApplyGrid _m_wApplyGrid = null;
    #endregion
}
