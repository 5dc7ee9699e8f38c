/*
 * Maps an AI trigger type read from configuration to the class that parses its data text.
 * readAITrigger compares the type against each supported value in turn, hands the text to that
 * class's static read and returns whatever it returns. Any type without a branch yields null.
 * Concrete triggers derive from _AWCGBasicAITrigger and report their kind through triggerType, so
 * code holding only the base type can still tell them apart.
 */
using UnityEngine;

//AI事件相关
public abstract class _AWCGBasicAITrigger
{
    /// <summary>
    /// Lets code that holds only the base type learn which concrete trigger it has.
    /// </summary>
    public abstract EWCGAITriggerType triggerType { get; }

    /// <summary>
    /// Protected so that instances come only from subclasses.
    /// </summary>
    protected _AWCGBasicAITrigger()
    { }

    /// <summary>
    /// Only the type decides which parser runs. The text is passed on unchanged, and its format,
    /// checks and failure handling belong to each read method. For example, SET_AI_V sends the same
    /// string to WCGAITriggerSetIndexValue.read.
    /// </summary>
    static public _AWCGBasicAITrigger readAITrigger(EWCGAITriggerType _triggerType, string _infoStr)
    {
        if (_triggerType == EWCGAITriggerType.SET_AI_V)
        {
            return WCGAITriggerSetIndexValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CHG_AI_VALUE)
        {
            return WCGAITriggerChgIndexValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SELF_TRIGGER)
        {
            return WCGAITriggerSelfTrigger.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.START_TIMER)
        {
            return WCGAITriggeStartTimer.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.START_OP)
        {
            return WCGAITriggerStartOperation.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SPECIAL)
        {
            return WCGAITriggerSpecial.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SELF_EFFECT)
        {
            return WCGAITriggerSelfEffect.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.PRINT)
        {
            return WCGAITriggerPrint.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SHOW_NOTICE)
        {
            return WCGAITriggerShowNotice.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SHOW_ADD_NOTICE)
        {
            return WCGAITriggerShowAddNotice.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SHOW_SINGLE_NOTICE)
        {
            return WCGAITriggerShowSingleNotice.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.ADD_CARD)
        {
            return WCGAITriggerAddCard.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.ADD_PRODUCE_CARD)
        {
            return WCGAITriggerAddProduceCard.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SOUND_PLAY)
        {
            return WCGAITriggerSoundPlay.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.TEAM_WIN)
        {
            return WCGAITriggerTeamWin.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.TEAM_LOSE)
        {
            return WCGAITriggerTeamLose.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CAMP_WIN)
        {
            return WCGAITriggerCampWin.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CAMP_LOSE)
        {
            return WCGAITriggerCampLose.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SUM_T_POINT)
        {
            return WCGAITriggerSumActorInPoint.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SUM_T_POS)
        {
            return WCGAITriggerSumActorInPos.read(_infoStr);
        }
        
        if (_triggerType == EWCGAITriggerType.SET_TUTORIAL_DONE)
        {
            return WCGAITriggerSetTutorialDone.read(_infoStr);
        }
        
        if (_triggerType == EWCGAITriggerType.SHOW_TXT_NOTICE)
        {
            return WCGAITriggerShowTxtNotice.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.TEAM_TRIGGER)
        {
            return WCGAITriggerTeamTrigger.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CHG_AB)
        {
            return WCGAITriggerChgAB.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CHG_AB_STATE)
        {
            return WCGAITriggerChgABState.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CHG_ACTOR_V)
        {
            return WCGAITriggerChgActorValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CHG_BATTLE_V)
        {
            return WCGAITriggerChgBattleValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.CHG_SP_ACTOR_V)
        {
            return WCGAITriggerChgSpActorValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SET_ACTOR_V)
        {
            return WCGAITriggerSetActorValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SET_BATTLE_V)
        {
            return WCGAITriggerSetBattleValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SET_SP_ACTOR_V)
        {
            return WCGAITriggerSetSpActorValue.read(_infoStr);
        }

        if (_triggerType == EWCGAITriggerType.SHOW_TIP)
        {
            return WCGAITriggerShowTip.read(_infoStr);
        }

        // Reached for any type not tested above, so the caller gets null rather than an exception.
        return null;
    }
}
