/*
 * Collects a battle's end data and decides when the settlement screen appears. reinitBattleStep
 * runs as a battle starts: it snapshots player values and sets a counter to two steps. The
 * battle-end message completes one step, and the battle-result message or ShowResultPVE completes
 * the other. The settlement node is queued only when both steps are done. Replays skip the
 * counter, and every entry point recreates the shared WCGBattleResultInfo if it is null.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

//战斗结算类
public class BattleResultMgr : WCGSingleton<BattleResultMgr>
{
    public BattleResultMgr()
    {
        _m_battleResultInfo = new WCGBattleResultInfo();
        _m_scStepCounter = new ALStepCounter();
        
    }

    public WCGBattleResultInfo BattleResultInfo { get {return _m_battleResultInfo;} }
    private WCGBattleResultInfo _m_battleResultInfo;

    private ALStepCounter _m_scStepCounter;

    /// <summary>
    /// Must run before the end messages arrive. resetAll clears earlier progress, and with a total
    /// of 2 the done delegate fires on the second addDoneStepCount.
    /// </summary>
    public void reinitBattleStep()
    {
        _m_scStepCounter.resetAll();
        _m_scStepCounter.chgTotalStepCount(2);
        _m_scStepCounter.regAllDoneDelegate(_onBattleEndStepDone);

        if(_m_battleResultInfo == null)
        {
            _m_battleResultInfo = new WCGBattleResultInfo();
        }
        _m_battleResultInfo.RefreshCurInfo();  //战斗开始时，更新玩家数值
    }

    public void onGetBattleEnd(ZALSALIO.p010_BattleOp.ZALSALIO_010_017_BattleEnd _msg)
    {
        if(_m_battleResultInfo == null)
        {
            _m_battleResultInfo = new WCGBattleResultInfo();
        }
        this._m_battleResultInfo.OnGetBattleEnd(_msg);
        
        // The step is not completed here. addDoneStepCount is handed over as a callback so a
        // surrender tip can delay it.
        _onDoneBattleEndStep(_m_battleResultInfo.surrenderGroups,_m_scStepCounter.addDoneStepCount);
    }

    public void onGetBattleResult(ZALSALIO.p010_BattleOp.ZALSALIO_010_036_OnBattleResult _msg)
    {
        if(_m_battleResultInfo == null)
        {
            _m_battleResultInfo = new WCGBattleResultInfo();
        }
        this._m_battleResultInfo.onGetBattleResult(_msg);
        _m_scStepCounter.addDoneStepCount();
    }

    //普通PVE战斗结算
    public void ShowResultPVE()
    {
        if(_m_battleResultInfo == null)
        {
            _m_battleResultInfo = new WCGBattleResultInfo();
        }

        this._m_battleResultInfo.OnPVEEnd();
        this._m_scStepCounter.addDoneStepCount();
    }

    public void ShowResultReplay()
    {
        if(_m_battleResultInfo == null)
        {
            _m_battleResultInfo = new WCGBattleResultInfo();
        }

        this._m_battleResultInfo.OnReplayEnd();
        // Bypasses the step counter, so the settlement is queued at once without waiting for any
        // message.
        this._onBattleEndStepDone();
    }
    
    //展示战斗结算界面
    protected void _onBattleEndStepDone()
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUISceneQueueBattleSettlementNode());
    }

    private void _onDoneBattleEndStep(List<WCGBattleTeam> _surrenderGroups, Action _onStarBattleEndShow)
    {
        WCGBattleTeam selfTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        // The surrender tip shows only when the list is non-empty and its size equals the number
        // of groups in the local team's camp. For example, 3 surrendered groups against a 3-group
        // camp shows it, but 2 of 3 does not.
        if(_surrenderGroups != null && _surrenderGroups.Count > 0 && _surrenderGroups.Count == selfTeam.campInfo.campObj.group_list.Count){
            string tip = string.Empty;
            if(_surrenderGroups.Contains(selfTeam)){
                tip = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*self_team_surrender_tip");
            }else{
                tip = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*enemy_team_surrender_tip");
            }
            if(!WCGGGUIWndBattleSurrenderTips.instance.isShow){
                WCGGGUIWndBattleSurrenderTips.instance.showWnd();
            }
            WCGGGUIWndBattleSurrenderTips.instance.setTip(tip);
            // The step callback runs later through the task manager with a delay argument of 2,
            // which leaves the tip on screen first. In the other branch it runs at once.
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_onStarBattleEndShow), 2);
        }
        else
        {
            if(_onStarBattleEndShow != null){
                _onStarBattleEndShow();
            }
        }
    }
}
