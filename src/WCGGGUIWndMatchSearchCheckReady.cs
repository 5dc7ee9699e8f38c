/*
 * Singleton ready-check window that shows both camps and a countdown before the match.
 * CheckReadyMgr's AllDataUpdata passes in the camps and the remaining time. The window fills the
 * self and enemy grids, stores the countdown once, and shows itself. While shown, each UPDATE
 * message redraws the countdown as mm:ss from that stored time minus the time spent in the
 * player's current state. The confirm button forwards to CheckReadyMgr, and showCheckReadyFailed
 * shows a translated tip chosen from the self grid.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

//==============================
/*Class: WCGGGUIWndMatchSearchCheckReady 

 * Desc: 所有玩家进行最终状态协定的组合窗口
 * */
//==============================
public class WCGGGUIWndMatchSearchCheckReady : _AWCGGGUIBasicWnd<WCGGGUIMonoMatchSearchCheckReady> {
    private static WCGGGUIWndMatchSearchCheckReady _g_instance = new WCGGGUIWndMatchSearchCheckReady();
    /// <summary>
    /// In seconds; 0 means no countdown has been received yet, which lets the next data update set
    /// it.
    /// </summary>
    private double _m_fCountDownTime; //倒计时时间
    /// <summary>
    /// The last whole second drawn, so the label is only rewritten when the value changes.
    /// </summary>
    private int lastTimeS;
    protected WCGGGUIWndMatchSearchCheckReady() : base(GarvaFen.EALUIWndLayer.ADDITION) {

    }
    // ================================
    #region func-get/set
    public static WCGGGUIWndMatchSearchCheckReady instance {
        get {
            if(_g_instance == null) {
                _g_instance = new WCGGGUIWndMatchSearchCheckReady();
            }
            return _g_instance;
        }
    }
    
    public double CountDownTime {
        get {
            return _m_fCountDownTime;
        }
    }

    #endregion

    #region func-override
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoMatchSearchCheckReady.assetPath;
        }
    }
    protected override string _monoObjName {
        get {
            return WCGGGUIMonoMatchSearchCheckReady.objName;
        }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    private WCGGGUIWndCheckReadyGrid _m_wSelfGrid;
    private WCGGGUIWndCheckReadyGrid _m_wEnemyGrid;
    
    protected override void _onShowWnd() {
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }

    private void _update(params object[] _objs) {
        // For example, a countdown of 30.2 rounds up to 31 and an elapsed time of 5.7 truncates to
        // 5, leaving 26. Once the elapsed time passes the countdown, the result is clamped to 0.
        int _t = Mathf.Max(0, (int) System.Math.Ceiling(_m_fCountDownTime) - (int) WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.statProcessTime);
        if (_t != lastTimeS) {
            lastTimeS = _t;
            // Whole minutes and remaining seconds, each padded to two digits: 75 becomes "01:15".
            ALUGUICommon.setLabelTxt(wnd.countDownText, string.Format("{0:D2}:{1:D2}", _t / 60, _t % 60));
        }
    }

    protected override void _onHideWnd() {
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }
    protected override void _onReset() {
        if(_m_wSelfGrid != null) {
            _m_wSelfGrid.resetWnd();
        }

        if(_m_wEnemyGrid != null) {
            _m_wEnemyGrid.resetWnd();
        }
        // Zeroing the countdown makes the next AllDataUpdata set a fresh countdown.
        _m_fCountDownTime = 0;
        lastTimeS = 0;
    }
    protected override void _onDiscard() {
        if (_m_wSelfGrid != null) {
            _m_wSelfGrid.discard();
        }
        _m_wSelfGrid = null;
        if (_m_wEnemyGrid != null) {
            _m_wEnemyGrid.discard();
        }
        _m_wEnemyGrid = null;
        // Paired with the subscription in _onWndInitDone.
        WCGSingleton<WCGCheckReadyMgr>.instance.AllDataUpdata -= onAllDataUpdate;
        _m_fCountDownTime = 0;
    }
    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }
        // 自己这队确定Grid容器
        if(wnd.selfGrid != null) {
            _m_wSelfGrid = new WCGGGUIWndCheckReadyGrid(wnd.selfGrid);
        }

        // 敌人那队确定Grid容器
        if(wnd.enemyGrid != null) {
            _m_wEnemyGrid = new WCGGGUIWndCheckReadyGrid(wnd.enemyGrid);
        }

        // The subscription is made at init rather than on show, so data that arrives while hidden
        // still reaches onAllDataUpdate, which then shows the window.
        WCGSingleton<WCGCheckReadyMgr>.instance.AllDataUpdata += onAllDataUpdate;
        ALUGUICommon.combineBtnClick(wnd.comfirmBrn, _onComfirmBtnclick);
        // The window starts in the not-ready state; the local player's item updates it from then
        // on.
        setReady(false);
        _m_fCountDownTime = 0;
    }
    #endregion

    #region func
    public void _onComfirmBtnclick(GameObject _go) {
        WCGSingleton<WCGCheckReadyMgr>.instance.reqCheckReadyComfirm();
    }

    #endregion

    #region func-delegate
    public void onAllDataUpdate(List<WCGMatchSearchCampInfo> _campInfo, long _remainTime) {

        // Only the first update sets the countdown; remaining time arrives in milliseconds, so
        // 15000 becomes 15 seconds.
        if(_m_fCountDownTime == 0) {
            _m_fCountDownTime = _remainTime / 1000f;
        }
        if(_campInfo != null) {
            foreach(var _each in _campInfo) {
                if(_each == null)
                    continue;
                // Each camp goes to the grid matching IsSelfCamp; the grids ignore repeat calls
                // once filled.
                if(_each.IsSelfCamp && _m_wSelfGrid != null) {
                    _m_wSelfGrid.setPlayer(_each);
                } else if(!_each.IsSelfCamp && _m_wEnemyGrid != null) {
                    _m_wEnemyGrid.setPlayer(_each);
                }
            }
        }

        showWnd();
    }

    public void showCheckReadyFailed(List<long> _uids) {
        if(_uids == null) {
            return;
        }

        if(_m_wSelfGrid != null) {
            // The enum name is appended to the key, for example "#*some_one_not_ready_SELF". Only
            // the self camp's grid is consulted.
            WCGGGUIWndCenterTips.instance.showTextInfo(
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*some_one_not_ready_" + _m_wSelfGrid.checkReadyTipType(_uids))
            );
        }
    }

    /// <summary>
    /// Does nothing before the window's mono exists.
    /// </summary>
    public void setReady(bool _isReady) {
        if(wnd != null) {
            wnd.setReady(_isReady);
        }
    }
    #endregion
}
