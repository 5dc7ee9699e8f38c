/// <summary>
/// Prefab-based version of the lock-state item. Showing takes the function type from the mono when
/// still NONE, reads its state from the unlock manager, applies it to the view and passes the
/// mono's first-unlock show time to _onChgViewDeal. The state-change message is registered on show
/// and unregistered on hide, so refreshes happen only while visible. The first-unlock button forces
/// the unlocked view and then calls the subclass handler, returning early if the mono is absent;
/// the unlock-soon button shows a centre tip with the required level.
/// </summary>
public abstract class _ATWCGGGUIWndUnlockFuncPrefabItem<T> :_AWCCGGGUIBasicSubPrefabWnd<T>  where T : WCGGGUIMonoBaseUnlockFuncItem {

    public _ATWCGGGUIWndUnlockFuncPrefabItem(T _wnd) : base(_wnd) {
    }

    public EWCGLockFuncType UnlockFuncType { get { return _m_eUnlockFuncType; } }
    public EWCGUnlockType UnlockType { get { return _m_eUnlockType; } }

    public abstract void _onFirstShowBtnClick();
    public abstract void _onChgViewDeal(float _delatTime = 0f);

    #region implement abstract

    protected override void _onShowWnd() {
        // Only filled from the mono when unset, so a subclass-chosen type is kept.
        if(_m_eUnlockFuncType == EWCGLockFuncType.NONE) {
            _m_eUnlockFuncType = wnd.unlockType;
        }

        // Matching unregister happens in _onHideWnd.
        WinMsg.RegisterMsg(WinMsgType.ON_UNLOCK_STATE_CHANGE , _onUnlockStateChg);

        _m_eUnlockType = WCGSingleton<WCGUnlockFuncMgr>.instance.GetFuncLockType(_m_eUnlockFuncType);

        if(null != wnd) {
            wnd.chgViewShow(_m_eUnlockType);
        }

        _onChgViewDeal(wnd.firstUnlockShowTime);
    }

    protected override void _onHideWnd() {
        WinMsg.UnregisterMsg(WinMsgType.ON_UNLOCK_STATE_CHANGE , _onUnlockStateChg);
    }

    protected override void _onReset() {
    }

    protected override void _onDiscard() {
    }

    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.firstUnlockClickBtn , _onFristShowBtnClick);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.unlockSoonClickBtn , _onUnlockSoonBtnClick);
    }

    #endregion

    private void _onUnlockStateChg(params object[] _objs) {
        _m_eUnlockType = WCGSingleton<WCGUnlockFuncMgr>.instance.GetFuncLockType(_m_eUnlockFuncType);

        // Message arguments are ignored; the state is always read fresh from the manager.
        wnd.chgViewShow(_m_eUnlockType);

        _onChgViewDeal(wnd.firstUnlockShowTime);
    }

    private void _onFristShowBtnClick(UnityEngine.GameObject _go) {
        if(null == wnd) {
            return;
        }

        // Forces the unlocked view before the subclass handler runs.
        wnd.chgViewShow(EWCGUnlockType.UNLOCK);

        _onFirstShowBtnClick();
    }

    /// <summary>
    /// Tip key is "#*unlock_soon_" plus the enum name, with the unlock level inserted into the
    /// translated text.
    /// </summary>
    private void _onUnlockSoonBtnClick(UnityEngine.GameObject _go) {
        //抛出提示
        WCGGGUIWndCenterTips.instance.showTextInfo(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_soon_" + _m_eUnlockFuncType) , WCGSingleton<WCGUnlockFuncMgr>.instance.getUnlockLevel(_m_eUnlockFuncType)));
    }

    protected EWCGLockFuncType _m_eUnlockFuncType;
    protected EWCGUnlockType _m_eUnlockType;
}
