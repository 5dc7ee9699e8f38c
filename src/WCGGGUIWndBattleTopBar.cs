/*
 * Drives the battle top bar: remaining time, ping colour, an FPS/ping sub-window, buttons for
 * chat, player details and the pause menu, and a score panel each for the own camp and the enemy.
 * At init, each camp from the battle manager goes to the self or the enemy panel according to
 * checkSelfCam. Each panel sums the SCORE value of every group in its camp. Once combineScoreChg
 * has run, a panel re-reads that sum after a short animation whenever a score resource changes.
 * Ping changes arrive through a delegate that is subscribed only while the bar is shown.
 */
using System;
using UnityEngine;

using GarvaFen;

public class WCGGGUIWndBattleTopBar : _ATALBasicUIWnd<WCGGGUIMonoBattleTopBar> {
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoBattleTopBar.assetPath;
        }
    }

    protected override string _monoObjName {
        get {
            return WCGGGUIMonoBattleTopBar.objName;
        }
    }

    protected override ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    #region Singleton
    private static WCGGGUIWndBattleTopBar _g_instance = new WCGGGUIWndBattleTopBar();

    public static WCGGGUIWndBattleTopBar instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndBattleTopBar();
            }

            return _g_instance;
        }
    }

    protected WCGGGUIWndBattleTopBar() : base(EALUIWndLayer.NORMAL) { }
    #endregion

    WCGGGUIWndBattleFpsAndPing _m_wBattleFpsAndPingSubWnd;

    public WCGGGUIWndBattleFpsAndPing BattleFpsAndPingSubWnd { get { return _m_wBattleFpsAndPingSubWnd; } }

    private WCGGGUIWndTopBarPlayerWnd _m_wSelfCam;
    private WCGGGUIWndTopBarPlayerWnd _m_wEnemyCam;
    
    /// <summary>
    /// Starts at -1 so the first RemainingTimeChg with a non-negative time writes the label.
    /// </summary>
    private int _m_iLastShowTimeS = -1;
    

    protected override void _onShowWnd() {
        // Subscribed on show and removed on hide, so a hidden bar is not recoloured.
        WCGFpsAndPingMgr.instance.roomPingChgDelegate += pingDotColorChg;
    }

    protected override void _onHideWnd() {
        WCGFpsAndPingMgr.instance.roomPingChgDelegate -= pingDotColorChg;
    }

    protected override void _onReset() {
        if (_m_wBattleFpsAndPingSubWnd != null)
            _m_wBattleFpsAndPingSubWnd.resetWnd();

        if (_m_wSelfCam != null)
            _m_wSelfCam.resetWnd();

        if (_m_wEnemyCam != null)
            _m_wEnemyCam.resetWnd();
    }

    protected override void _onDiscard() {
        if (_m_wBattleFpsAndPingSubWnd != null)
            _m_wBattleFpsAndPingSubWnd.discard();

        if (_m_wSelfCam != null)
            _m_wSelfCam.discard();

        if (_m_wEnemyCam != null)
            _m_wEnemyCam.discard();
        // References are dropped after discarding so a later init builds fresh panels.
        _m_wSelfCam = null;
        _m_wEnemyCam = null;

        _m_wBattleFpsAndPingSubWnd = null;
    }
    
    protected override void _onWndInitDone() {
        if (wnd == null)
            return;

        if (wnd._m_wBattleFpsAndPingSubWnd != null) {
            _m_wBattleFpsAndPingSubWnd = new WCGGGUIWndBattleFpsAndPing(wnd._m_wBattleFpsAndPingSubWnd);
        }
        
        if (wnd.selfPlayerDate != null) {
            _m_wSelfCam = new WCGGGUIWndTopBarPlayerWnd(wnd.selfPlayerDate);
        }

        if (wnd.enemyPlayerDate != null) {
            _m_wEnemyCam = new WCGGGUIWndTopBarPlayerWnd(wnd.enemyPlayerDate);
        }

        // Camps not recognised as the own side all go to the enemy panel. Each setTeamInfo
        // replaces the previous camp, so with several enemy camps the last one in this loop is
        // kept.
        for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.CamObjCount; i++) {
            WCGCampObj campObj = _AWCGGStageBattle.instance.BattleMgr.getCamObj(i);
            if (campObj == null || campObj.group_list == null)
                continue;

            if (_AWCGGStageBattle.instance.BattleMgr.checkSelfCam(campObj.camp_id)) {
                if(_m_wSelfCam != null)
                _m_wSelfCam.setTeamInfo(campObj);
            }
            else {
                if (_m_wEnemyCam != null)
                    _m_wEnemyCam.setTeamInfo(campObj);
            }
        }

        ALUGUICommon.combineBtnClick(wnd.pingDotBtn, fpsAndPingViewChg);
        ALUGUICommon.combineBtnClick(wnd.communicationBtn, _onClickCommunicationBtn);
        ALUGUICommon.combineBtnClick(wnd.playerDetailBtn, _onClickPlayerDetailBtn);

        // The own avatar's head button opens the pause menu scene.
        if(wnd.selfPlayerDate != null) {
            ALUGUICommon.combineBtnClick(wnd.selfPlayerDate.headBtn, showMenuPanel);
        }
    }
    
    private void _onClickCommunicationBtn(GameObject _go) {
        if (WCGGGUIWndBattleCommunication.instance.isShow)
            WCGGGUIWndBattleCommunication.instance.hideWnd();
        else
            WCGGGUIWndBattleCommunication.instance.showWnd();
    }

    private void _onClickPlayerDetailBtn(GameObject _go) {
        // Opens player details only when the battle manager allows that window type.
        if (_AWCGGStageBattle.instance.BattleMgr.judgeWndEnable(EWCGWndType.BATTLE_PLAYER_DETAIL_UI))
            WCGGGUIWndBattlePlayerDetail.instance.showWnd();
    }

    public void autoCloseCommunicationWindow() {
        WCGGGUIWndBattleCommunication.instance.hideWnd();
    }

    public void hideMenuPanel() {
        // Disables the own head button, so the pause menu can no longer be opened from it; wnd and
        // selfPlayerDate must already exist.
        ALUGUICommon.setButtonDisable(wnd.selfPlayerDate.headBtn);
    }

    public void showMenuPanel(GameObject _go) {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.enterScene();
    }

    public void RemainingTimeChg() {
		if (null != wnd && isShow) {			
			// Milliseconds become whole seconds shown as mm:ss, so 125 s gives "02:05". The label
			// is rewritten only when the second changes.
			int iRemainTimeS = (int)(_AWCGGStageBattle.instance.BattleMgr.battleProcessTime / 1000);
			
			if(_m_iLastShowTimeS != iRemainTimeS) {
				ALUGUICommon.setLabelTxt(wnd.remainingTime, string.Format("{0:D2}:{1:D2}", iRemainTimeS / 60, iRemainTimeS % 60 ));
			    _m_iLastShowTimeS = iRemainTimeS;
			}
		}
    }
	
    void pingDotColorChg(EWCGPingState _ping_type, long _curPing, long _avgPing) {
		if (null == wnd) 
			return;
		
        // Low and High pick their own colours; any other state uses the mid colour.
        if (_ping_type == EWCGPingState.Low)
            ALUGUICommon.setUIObjColor(wnd.chgColorList, wnd.lowPing);
        else if (_ping_type == EWCGPingState.High)
            ALUGUICommon.setUIObjColor(wnd.chgColorList, wnd.hightPing);
        else
            ALUGUICommon.setUIObjColor(wnd.chgColorList, wnd.midPing);
    }

    public void fpsAndPingViewChg(GameObject _go) {
        if (_m_wBattleFpsAndPingSubWnd == null)
            return;

        if (_m_wBattleFpsAndPingSubWnd.isShow)
            _m_wBattleFpsAndPingSubWnd.hideWnd();
        else
            _m_wBattleFpsAndPingSubWnd.showWnd();
    }

    /// <summary>
    /// Each panel subscribes only on its first call, so repeat calls do no further work.
    /// </summary>
    public void combineScoreChg() {
        if (_m_wSelfCam != null)
            _m_wSelfCam.combineScoreChg();
        if (_m_wEnemyCam != null)
            _m_wEnemyCam.combineScoreChg();
    }
}

/// <summary>
/// Score panel for one camp. It matches battle-manager entries to the camp by group id and sums
/// their SCORE values. From combineScoreChg until reset, it stays subscribed to their resource
/// changes.
/// </summary>
class WCGGGUIWndTopBarPlayerWnd : _ATALBasicUISubWnd<WCGGGUIMonoTopBarCampObjDate> {
    /// <summary>
    /// True while subscribed to the resource-change events; blocks a second subscription and tells
    /// _onReset what to undo.
    /// </summary>
    private bool _m_bIsCombine = false;

    public WCGGGUIWndTopBarPlayerWnd(WCGGGUIMonoTopBarCampObjDate _wnd) : base(_wnd) { }

    protected override void _onDiscard() { }

    protected override void _onHideWnd() { }

    protected override void _onReset() {
        if (_m_bIsCombine) {
            // Unsubscribes from entries chosen by the same camp test used when subscribing.
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.Count; ++i) {
                if (_AWCGGStageBattle.instance.BattleMgr[i] != null && _checkCam(_AWCGGStageBattle.instance.BattleMgr[i].GroupObj.id))
                    _AWCGGStageBattle.instance.BattleMgr[i].ResourceMgr.onResourceCountChg -= onScoreChg;
            }

            _m_bIsCombine = false;
        }
    }

    protected override void _onShowWnd() { }

    public void combineScoreChg() {
        if (_m_bIsCombine)
            return;
        
        _m_bIsCombine = true;

        // Subscribes to and sums every entry whose group belongs to this camp; groups scoring 30
        // and 12 show 42.
        int curScore = 0;
        for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.Count; ++i) {
            if (_AWCGGStageBattle.instance.BattleMgr[i] != null && _checkCam(_AWCGGStageBattle.instance.BattleMgr[i].GroupObj.id)) {
                _AWCGGStageBattle.instance.BattleMgr[i].ResourceMgr.onResourceCountChg += onScoreChg;

                curScore += System.Convert.ToInt32(_AWCGGStageBattle.instance.BattleMgr[i].GetValue(EWCGTeamValueType.SCORE));
            }
        }

        ALUGUICommon.setLabelTxt(wnd.ScoreText, curScore);
    }

    protected override void _onWndInitDone() {
        if (wnd == null)
            return;

        ALUGUICommon.setLabelTxt(wnd.ScoreText, 0);
    }

    /// <summary>
    /// True when the group id is in the camp's group list; false for every id until setTeamInfo has
    /// run.
    /// </summary>
    private bool _checkCam(int _id) {
        if (m_cCampObj == null)
            return false;

        for (int i = 0; i < m_cCampObj.group_list.Count; i++) {
            if (m_cCampObj.group_list[i] == _id)
                return true;
        }

        return false;
    }

    WCGCampObj m_cCampObj;

    public void setTeamInfo(WCGCampObj _CampObj) {
        m_cCampObj = _CampObj;
    }

    /// <summary>
    /// Only SCORE changes count. The change animation plays first, and the label is rewritten after
    /// AnimDisableTime so the new number appears once the animation has run.
    /// </summary>
    public void onScoreChg(EWCGResouceType _resType, EWCGResourceTipType _tipType, float _curValue, float _chgValue) {
        if (wnd == null || _resType != EWCGResouceType.SCORE )
            return;

        scoreChgAnim();
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_setScoreNum), wnd.AnimDisableTime);
    }

    /// <summary>
    /// Recomputes the whole sum rather than adding the change amount, so several changes arriving
    /// before the task runs end in one total.
    /// </summary>
    private void _setScoreNum() {
        int curScore = 0;

		if(wnd == null)
			return;
		 
        for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.Count; ++i) {
            if (_AWCGGStageBattle.instance.BattleMgr[i] != null && _checkCam(_AWCGGStageBattle.instance.BattleMgr[i].GroupObj.id))
                curScore += (int)_AWCGGStageBattle.instance.BattleMgr[i].GetValue(EWCGTeamValueType.SCORE);
        }

        ALUGUICommon.setLabelTxt(wnd.ScoreText, curScore);
    }

    private void scoreChgAnim() {
        if (wnd == null || wnd.scoreAnim == null)
            return;

        wnd.scoreAnim.SetTrigger("change");
    }
	
    /// <summary>
    /// Sets the chat line and slides it in when a chat animator is assigned.
    /// </summary>
    public void playerChatChg(String _str) {
		if (null == wnd)
			return;
		
        ALUGUICommon.setLabelTxt(wnd.chatText, _str);
        if (wnd.chatAnim != null)
            wnd.chatAnim.SetTrigger("Slide");
    }
}
