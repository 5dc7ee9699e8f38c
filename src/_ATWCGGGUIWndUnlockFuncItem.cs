/// <summary>
/// Base for sub-window items whose look depends on a function's lock state. On show, the function
/// type is taken from the mono if still NONE, the state is read from the unlock manager and applied
/// to the view, and subclasses react through _onChgViewDeal with the mono's first-unlock show time.
/// A state-change message handler is registered on show and removed on hide, so updates arrive only
/// while visible. The first-unlock button forces the unlocked view before the subclass handler, and
/// the unlock-soon button shows a centre tip.
/// </summary>
public abstract class _ATWCGGGUIWndUnlockFuncItem<T> :_AWCCGGGUIBasicSubWnd<T>  where T : WCGGGUIMonoBaseUnlockFuncItem {

    public _ATWCGGGUIWndUnlockFuncItem(T _wnd) : base(_wnd) {
    }

    public EWCGLockFuncType UnlockFuncType { get { return _m_eUnlockFuncType; } }
    public EWCGUnlockType UnlockType { get { return _m_eUnlockType; } }

    public abstract void _onFirstShowBtnClick();
    public abstract void _onChgViewDeal(float _delatTime = 0f);

    #region implement abstract

    protected override void _onShowWnd() {
        // A type already set, for example by a subclass, is kept instead of the mono's value.
        if(_m_eUnlockFuncType == EWCGLockFuncType.NONE) {
            _m_eUnlockFuncType = wnd.unlockType;
        }

        // Paired with the unregister in _onHideWnd.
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

        wnd.chgViewShow(_m_eUnlockType);

        _onChgViewDeal(wnd.firstUnlockShowTime);
    }

    private void _onFristShowBtnClick(UnityEngine.GameObject _go) {
        // Switches to the unlocked view before the subclass handler runs.
        wnd.chgViewShow(EWCGUnlockType.UNLOCK);

        _onFirstShowBtnClick();
    }

    /// <summary>
    /// Tip text key is "#*unlock_soon_" plus the enum name, formatted with the level required to
    /// unlock.
    /// </summary>
    private void _onUnlockSoonBtnClick(UnityEngine.GameObject _go) {
        //抛出提示
        WCGGGUIWndCenterTips.instance.showTextInfo(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_soon_" + _m_eUnlockFuncType) , WCGSingleton<WCGUnlockFuncMgr>.instance.getUnlockLevel(_m_eUnlockFuncType)));
    }

    protected EWCGLockFuncType _m_eUnlockFuncType;
    protected EWCGUnlockType _m_eUnlockType;
}
