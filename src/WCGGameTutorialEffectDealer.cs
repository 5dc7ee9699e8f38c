/*
 * Implements tutorial steps as small dealers. Each reports one effect type and applies it when
 * DealTutorialEffect receives the matching effect info, which it downcasts with as. Four dealers
 * borrow a list from the battle manager and fill it with the self team's or shared team's actors
 * of the configured id. They act on the actors that pass the step's single condition and hand the
 * list back in a finally block. The three camera-focus dealers queue a CONTROL_TUROTIAL_SETP
 * message carrying MOVE_FOCUS_DONE after moving the camera. The last two classes find the battle
 * bar rect of a card, by actor id or by unit type, parsed from configuration text.
 */
using System;
using System.Collections.Generic;

using GarvaFen;
using UnityEngine;

public class UnLockPlayerOperation : WCGTutorialEffectDealer {
    public UnLockPlayerOperation() {
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.UNLOCK_PLAYER_OPERATION; }
    }

    /// <summary>
    /// Replaces the current input listener with a fresh battle input listener. The minimap is
    /// unlocked only when the battle window has one.
    /// </summary>
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBattleInputListener();
        if(WCGGGUIWndBattle.instance.miniMap != null){
            WCGGGUIWndBattle.instance.miniMap.LockOperation = false;
        }
    }
}

public class MoveFocusToHero : WCGTutorialEffectDealer {
    public MoveFocusToHero() {
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.MOVE_FOCUS_TO_HERO; }
    }

    /// <summary>
    /// The effect info must be a WCGTutorialEffectMoveFocusToHero, because as yields null for any
    /// other type and reading HeroID then throws. addDragOpSerialize is called before the camera
    /// moves to the hero's view position. The done message is queued as a mono task rather than
    /// sent directly.
    /// </summary>
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGTutorialEffectMoveFocusToHero pEffect = _effectInfo as WCGTutorialEffectMoveFocusToHero;
        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
        WCGSingleton<WCGBattleCameraControl>.instance.setViewWorld(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.heroMgr.getActorHeroInfo(pEffect.HeroID).actorLogic.ViewPos);
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
            WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.MOVE_FOCUS_DONE);
        }));
    }
}

public class PerformOperation : WCGTutorialEffectDealer {
    public PerformOperation() {
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.PERFORM_OPERATION; }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGTutorialEffectPerformOperation pEffect = _effectInfo as WCGTutorialEffectPerformOperation;
        // This list is borrowed, and the finally block hands it back to the battle manager even on
        // the early return or an exception.
        List<WCGActorLogic> pList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();
        _AWCGGStageBattle.instance.BattleMgr.GetActorList(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, pEffect.ActorID, pList);
        try {
            if (pList == null) {
                return;
            }
            WCGActorLogic pActor = null;
            for (int i = 0; i < pList.Count; i++) {
                pActor = pList[i];
                if (pActor == null) {
                    continue;
                }
                // Every actor that passes the condition is handled. Every entry in its level's
                // operation list with a matching id is confirmed, so a repeated id is confirmed
                // more than once. Actors without level data or an operation list are skipped.
                if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(pEffect.SingleCondition, pActor, null,_timeline) && pActor != null && pActor.ActorLevel != null && pActor.ActorLevel.operation_list != null) {
                    for (int j = 0; j < pActor.ActorLevel.operation_list.Count; j++) {
                        if (pActor.ActorLevel.operation_list[j].operationId == pEffect.OperationID) {
                            WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(pActor, pActor.ActorLevel.operation_list[j]);
                        }
                    }
                }
            }
        }
        finally {
            _AWCGGStageBattle.instance.BattleMgr.pushBackActorList(pList);
            pList = null;
        }
    }
}

public class ProduceActor : WCGTutorialEffectDealer {
    public ProduceActor() { 
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.PRODUCE_ACTOR; }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGTutorialEffectProduceActor pEffect = _effectInfo as WCGTutorialEffectProduceActor;
        // An unknown actor id ends the step silently. Otherwise the ref, its level info for the
        // configured level, the self team and Count go to AddProduceActor.
        WCGActorRefObj pRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(pEffect.ActorID);
        if (pRef == null) {
            return;
        }
        WCGSingleton<WCGBattleInteract>.instance.AddProduceActor(pRef, pRef.GetLevelInfo(pEffect.ActorLevel), _AWCGGStageBattle.instance.BattleMgr.SelfTeam, pEffect.Count);
    }
}

public class MoveFocusToOperation : WCGTutorialEffectDealer {
    public MoveFocusToOperation() {
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.MOVE_FOCUS_TO_OPERATION_BAR; }
    }

    /// <summary>
    /// Unlike PerformOperation, only the first actor passing the condition is used. The camera
    /// moves to where that actor's operation grid sits on screen, and the loop then stops.
    /// </summary>
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGTutorialEffectMoveFocusToOperationBar pEffect = _effectInfo as WCGTutorialEffectMoveFocusToOperationBar;
        List<WCGActorLogic> pList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();
        _AWCGGStageBattle.instance.BattleMgr.GetActorList(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, pEffect.ActorID, pList);
        try {
            if (pList == null) {
                return;
            }
            WCGActorLogic pActor = null;
            for (int i = 0; i < pList.Count; i++) {
                pActor = pList[i];
                if (pActor == null) {
                    continue;
                }
                if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(pEffect.SingleCondition, pActor, null,_timeline)) {
                    WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
                    WCGSingleton<WCGBattleCameraControl>.instance.setViewWordldByUiPos(pActor.ActorView.operationGridScreenPos());
                    break;
                }
            }
        }
        finally {
            // The done message is queued in the finally block. This happens even when no actor
            // matched or the list was null, so the step still receives MOVE_FOCUS_DONE.
            _AWCGGStageBattle.instance.BattleMgr.pushBackActorList(pList);
            pList = null;
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.MOVE_FOCUS_DONE);
            }));
        }
    }
}
public class MoveFocusToShareOperation : WCGTutorialEffectDealer {
    public MoveFocusToShareOperation() {
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.MOVE_FOCUS_TO_SHARE_OPERATION_BAR; }
    }

    /// <summary>
    /// Same as MoveFocusToOperation, but it searches the shared team of the self team's camp.
    /// </summary>
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGTutorialEffectMoveFocusToShareOperationBar pEffect = _effectInfo as WCGTutorialEffectMoveFocusToShareOperationBar;
        List<WCGActorLogic> pList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();
        _AWCGGStageBattle.instance.BattleMgr.GetActorList(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.ShareTeam, pEffect.ActorID, pList);
        try {
            if (pList == null) {
                return;
            }
            WCGActorLogic pActor = null;
            for (int i = 0; i < pList.Count; i++) {
                pActor = pList[i];
                if (pActor == null) {
                    continue;
                }
                if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(pEffect.SingleCondition, pActor, null, _timeline)) {
                    // An actor with no view supplies the operation grid screen position itself.
                    // Otherwise its view supplies it.
                    if (pActor.ActorView == null) {
                        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
                        WCGSingleton<WCGBattleCameraControl>.instance.setViewWordldByUiPos(pActor.operationGridScreenPos());
                        break;
                    } else {
                        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
                        WCGSingleton<WCGBattleCameraControl>.instance.setViewWordldByUiPos(pActor.ActorView.operationGridScreenPos());
                        break;
                    }
                }
            }
        }
        finally {
            _AWCGGStageBattle.instance.BattleMgr.pushBackActorList(pList);
            pList = null;
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{
                WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.MOVE_FOCUS_DONE);
            }));
        }
    }
}

public class PerformShareOperation : WCGTutorialEffectDealer {
    public PerformShareOperation() {
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.PERFORM_SHARD_OPERATION; }
    }

    /// <summary>
    /// Mirrors PerformOperation, including confirming every matching operation on every qualifying
    /// actor, but it searches the shared team of the self team's camp.
    /// </summary>
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGTutorialEffectPerformShareOperation pEffect = _effectInfo as WCGTutorialEffectPerformShareOperation;
        List<WCGActorLogic> pList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();
        _AWCGGStageBattle.instance.BattleMgr.GetActorList(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.ShareTeam, pEffect.ActorID, pList);
        try {
            if (pList == null) {
                return;
            }
            WCGActorLogic pActor = null;
            for (int i = 0; i < pList.Count; i++) {
                pActor = pList[i];
                if (pActor == null) {
                    continue;
                }
                if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(pEffect.SingleCondition, pActor, null,_timeline) && pActor != null && pActor.ActorLevel != null && pActor.ActorLevel.operation_list != null) {
                    for (int j = 0; j < pActor.ActorLevel.operation_list.Count; j++) {
                        if (pActor.ActorLevel.operation_list[j].operationId == pEffect.OperationID) {
                            WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(pActor, pActor.ActorLevel.operation_list[j]);
                        }
                    }
                }
            }
        }
        finally {
            _AWCGGStageBattle.instance.BattleMgr.pushBackActorList(pList);
            pList = null;
        }
    }
}

public class SetTriggerWithActor : WCGTutorialEffectDealer {
    public SetTriggerWithActor() { 
    }

    public override EWCGTutorialEffectType effectType {
        get { return EWCGTutorialEffectType.SET_TRIGGER_WITH_ACTOR; }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo,long _timeline) {
        WCGTutorialEffectSetTriggerWithActor pEffect = _effectInfo as WCGTutorialEffectSetTriggerWithActor;
        // Passes the configured trigger objects, the self team's first actor with the configured
        // id, and the timeline to the AI trigger dealer.
        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(pEffect.TriggerObjList, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(pEffect.ActorID), _timeline);
    }
}

public class WCGTutorialNoticeCardRectDealer : _AWCGTutorialNoticeRectDealer {
    /// <summary>
    /// Actor id whose card rect is looked up on the battle bar. It is set only by readVariable.
    /// </summary>
    private long _m_lCardId;

    public WCGTutorialNoticeCardRectDealer() {
    }

    public override EWCGTutorialNoticeRectType noticeRectType {
        get { return EWCGTutorialNoticeRectType.CARD_RECT; }
    }

    public override bool getRect(out Rect _rect) {
        return WCGGGUIWndBattleBar.instance.getUIRectWithActorID(_m_lCardId, out _rect);
    }

    /// <summary>
    /// long.Parse throws on text that is not a whole number, and on null, which readRectDealer
    /// passes when its string has no colon. For example, "1001" gives card id 1001.
    /// </summary>
    public static WCGTutorialNoticeCardRectDealer readVariable(string _str) {
        WCGTutorialNoticeCardRectDealer pDealer = new WCGTutorialNoticeCardRectDealer();
        pDealer._m_lCardId = long.Parse(_str);
        return pDealer;
    }
}

public class WCGTutorialNoticeCardTypeRectDealer : _AWCGTutorialNoticeRectDealer {
    /// <summary>
    /// Unit type whose card rect is looked up on the battle bar. It is set only by readVariable.
    /// </summary>
    private EWCGActorUnitType _m_eActorUnitType;

    public WCGTutorialNoticeCardTypeRectDealer() { 
    }

    public override EWCGTutorialNoticeRectType noticeRectType {
        get { return EWCGTutorialNoticeRectType.CARD_TYPE_RECT; }
    }

    public override bool getRect(out Rect _rect) {
        return WCGGGUIWndBattleBar.instance.getUIRectWithActorType(_m_eActorUnitType, out _rect);
    }

    /// <summary>
    /// Enum.Parse matches member names ignoring case. An unknown name throws ArgumentException, and
    /// null throws ArgumentNullException.
    /// </summary>
    public static WCGTutorialNoticeCardTypeRectDealer readVariable(string _str) {
        WCGTutorialNoticeCardTypeRectDealer pDealer = new WCGTutorialNoticeCardTypeRectDealer();
        pDealer._m_eActorUnitType = (EWCGActorUnitType)Enum.Parse(typeof(EWCGActorUnitType), _str, true);
        return pDealer;
    }
}
