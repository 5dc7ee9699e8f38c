/// <summary>
/// Loading-screen window on the ADDITION layer that shows a repeating loading tip, a progress
/// slider, an auto-loaded logo texture and, on request, a prefab loaded under its own transform.
/// _onWndInitDone builds the tip and logo helpers from the mono and empties the slider, and every
/// show starts a new loading-tip mono task. _m_lOpSerialize is bumped on each show, reset and
/// discard. Each task gets the value at its creation, a getter for the current value and
/// _showLoadingTip itself, so any later bump makes the getter differ from what an older task holds.
/// </summary>
public class WCGGGUIWndPVELoadMist : _AWCGGGUIBasicWnd<WCGGGUIMonoPVELoadMist> {
    protected WCGGGUIWndPVELoadMist() : base(GarvaFen.EALUIWndLayer.ADDITION) {

    }

    /// <summary>
    /// Returns the shared window, creating one only if the static field is null.
    /// </summary>
    public static WCGGGUIWndPVELoadMist instance { get { if(null == _g_instance) _g_instance = new WCGGGUIWndPVELoadMist(); return _g_instance; } }

    protected override string _monoAssetPath { get { return WCGGGUIMonoPVELoadMist.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoPVELoadMist.objName; } }
    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() {
        _showLoadingTip();
    }

    protected override void _onHideWnd() {

    }

    protected override void _onReset() {
        if(null != _m_wLoadingTipWnd) {
            _m_wLoadingTipWnd.resetWnd();
        }

        // Changes the serial so the getter no longer matches the value held by an already running
        // tip task.
        _m_lOpSerialize++;
    }

    protected override void _onDiscard() {
        if(null != _m_wLoadingTipWnd) {
            _m_wLoadingTipWnd.discard();
        }
        _m_wLoadingTipWnd = null;

        if(null != _m_liCurPrefabInfo) {
            _m_liCurPrefabInfo.discard();
        }
        _m_liCurPrefabInfo = null;

        if(_m_atAutoLogo != null) {
            _m_atAutoLogo.discard();
        }
        _m_atAutoLogo = null;

        _m_lOpSerialize++;
    }

    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }

        if(null != wnd.monoLoadingTip) {
            _m_wLoadingTipWnd = new WCGGGUIWndLoadingTip(wnd.monoLoadingTip);
        }

        if(null != wnd.processSlider) {
            // Starts the progress bar empty each time the mono is initialised.
            wnd.processSlider.value = 0f;
        }

        if(wnd.autoLoadLogo != null) {
            _m_atAutoLogo = new WCGAGUIWndAutoLoadTexture(wnd.autoLoadLogo);
        }
    }

    private void _showLoadingTip() {
        // Bumped before the task is built, so the new task captures the latest value.
        _m_lOpSerialize++;
        WCGMonoTaskLoopShowLoadingTip tTask = new WCGMonoTaskLoopShowLoadingTip(() => {
            // Stop condition for the task: true once the mono is gone or the window is hidden.
            return null == wnd || false == isShow;
        } , _m_lOpSerialize , _m_wLoadingTipWnd , () => {
            return _m_lOpSerialize;
        } , _showLoadingTip);
        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(tTask);
    }

    public void loadPrefabObj(WCGCommonAssetPathInfo _assetPath) {
        if(null != _m_liCurPrefabInfo) {
            _m_liCurPrefabInfo.discard();
        }

        // The previous prefab is discarded before its replacement is created, so only one is held
        // at a time; wnd must already be loaded because its transform is used as the parent.
        _m_liCurPrefabInfo = new WCGGPVELoadPrefabInfo(_assetPath , wnd.transform);

        _m_liCurPrefabInfo.load(() => {
            // The load callback also runs when loading failed, in which case wnd is null and
            // nothing is shown.
            if(null == _m_liCurPrefabInfo.wnd) {
                UnityEngine.Debug.LogError("WCGGPVELoadPrefabInfo.wnd load fail!");
                return;
            }

            _m_liCurPrefabInfo.wnd.showWnd();
        });
    }

    public void setPreLoadProcess(float _process) {
        if(null == wnd) {
            return;
        }

        // Out-of-range progress is clamped, e.g. 1.3 becomes 1 and -0.2 becomes 0.
        GarvaFen.ALUGUICommon.setSliderScale(wnd.processSlider , UnityEngine.Mathf.Clamp01(_process));
    }
    private static WCGGGUIWndPVELoadMist _g_instance = new WCGGGUIWndPVELoadMist();

    private long _m_lOpSerialize = 0L;

    private WCGGGUIWndLoadingTip _m_wLoadingTipWnd = null;
    private WCGGPVELoadPrefabInfo _m_liCurPrefabInfo = null;
    private WCGAGUIWndAutoLoadTexture _m_atAutoLogo = null;
}
