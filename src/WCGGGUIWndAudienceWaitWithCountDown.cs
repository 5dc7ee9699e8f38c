/// <summary>
/// Shows a countdown label driven by a per-frame task. initCountDowm stores a target in seconds and
/// starts the task, replacing any earlier task. Each frame, _update subtracts whole seconds since
/// startup from that target and writes the label only when the whole-second value changes. The task
/// disables itself once the value reaches zero, and discarding the window disables it as well.
/// </summary>
public class WCGGGUIWndAudienceWaitWithCountDown : _AWCGGGUIBasicWnd<WCGGGUIMonoAudienceWaitWithCountDown> {
    
    private static WCGGGUIWndAudienceWaitWithCountDown _g_instance;
    private long curTime = 0L;              //以秒为单位的事件偏移量, 直到0
    private long lastTime = 0L;              //以秒为单位的事件偏移量, 直到0

    /// <summary>
    /// This value is compared with UnityEngine.Time.realtimeSinceStartup, so it acts as a point in
    /// time measured from startup, not as a duration from the moment of the call.
    /// </summary>
    private long _m_lCountdownTime = 0;

    public WCGGGUIWndAudienceWaitWithCountDown() : base(GarvaFen.EALUIWndLayer.NORMAL) {
    }

    public static WCGGGUIWndAudienceWaitWithCountDown instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndAudienceWaitWithCountDown();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoAudienceWaitWithCountDown.assetPath;
        }
    }

    protected override string _monoObjName {
        get {
            return WCGGGUIMonoAudienceWaitWithCountDown.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    private WCGFrameCommonTask _m_ctCommonTask;
    protected override void _onDiscard() {
        if (_m_ctCommonTask != null) {
            _m_ctCommonTask.setDisable();
        }
        _m_ctCommonTask = null;
    }

    protected override void _onReset() {
        
    }

    protected override void _onShowWnd() {
        
    }

    protected override void _onHideWnd() {
        
    }

    protected override void _onWndInitDone() {
        
    }

    public void initCountDowm(int _countDown) {
        _m_lCountdownTime = _countDown;

        // Disables the old task first so that calling this twice never leaves two tasks updating
        // the same label.
        if (_m_ctCommonTask != null) {
            _m_ctCommonTask.setDisable();
        }
        _m_ctCommonTask = WCGFrameCommonTask.startTask(_update);
    }

    private void _update() {
        // The cast truncates the startup time to whole seconds. For example, a target of 100 at
        // 37.8 s gives 100 - 37 = 63.
        curTime = _m_lCountdownTime - (long) UnityEngine.Time.realtimeSinceStartup;
        // At zero or below, the task stops without redrawing, so the label keeps the last positive
        // value it showed, normally 00:00:01.
        if (curTime <= 0) {
            if (_m_ctCommonTask != null) {
                _m_ctCommonTask.setDisable();
            }
            return;
        }
        // lastTime is not reset by initCountDowm, so if a new countdown starts on the same second
        // value as the old one, that first value is not redrawn until the next second.
        if (curTime != lastTime) {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }   
    }
    private void _setCountdownTimeView(long _time) {
        if (null == wnd || _time <= 0) {
            return;
        }
        // Splits the seconds into hours, minutes and seconds, each padded to two digits. For
        // example, 3725 gives 3725/3600 = 1, 125/60 = 2, and 125 % 60 = 5, which displays as
        // 01:02:05.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.countDown, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, _time % 3600 / 60, _time % 3600 % 60 % 60 / 1));
    }
}
