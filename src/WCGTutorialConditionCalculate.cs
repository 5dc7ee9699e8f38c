/*
 * Decides whether tutorial conditions hold. The manager keeps one dealer per tutorial condition
 * type in an array indexed by the type's int value. It evaluates trees of condition groups in the
 * same way as the team conditions: a group is either one condition or child groups joined by AND
 * or OR. The overload that takes a WCGPlayerVariableVarInfo stores it in _m_vCurVarInfo for the
 * length of one evaluation, and the single-condition IsEnable passes that field to each dealer.
 * The base dealer drops the variables and calls the one-argument isEnable, so only dealers that
 * override the two-argument form see them. The dealers shown read global state: player level,
 * completed tutorials and the current stage and scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGTutorialConditionDeal : WCGSingleton<WCGTutorialConditionDeal>
{
    #region Constructor

    private _AWCGBasicTutorialConditionDealer[] dealerList;
    public WCGTutorialConditionDeal()
    {
        int _typeCnt = System.Enum.GetValues(typeof(EWCGTutorialConditionType)).Length;
        dealerList = new _AWCGBasicTutorialConditionDealer[_typeCnt];

        RegDealer(new TutorialPlayerLevelDealer());
        RegDealer(new TutorialDoneIdDealer());
        RegDealer(new TutorialStageSceneDealer());
        RegDealer(new TutorialAchieveCounterDealer());
        RegDealer(new TutorialActivityCounterDealer());
        RegDealer(new TutorialAssignDayOfWeekDealer());
        RegDealer(new TutorialBufLayerDealer());
        RegDealer(new TutorialBufTimeDealer());
        RegDealer(new TutorialCanBuyGiftDealer());
        RegDealer(new TutorialCanGetActRewDealer());
        RegDealer(new TutorialCanUseRemoteEffDealer());
        RegDealer(new TutorialCardCanUpgradeDealer());
        RegDealer(new TutorialChangeName());
        RegDealer(new TutorialCollectCardCountDealer());
        RegDealer(new TutorialEquitableArenaFreeDealer());
        RegDealer(new TutorialHasNewCardUnlockDealer());
        RegDealer(new TutorialPVRngDealer());
        RegDealer(new TutorialPlayerParamDealer());
        RegDealer(new TutorialPlayerWinTimesDealer());
        RegDealer(new TutorialSpecialDealer());
        RegDealer(new TutorialUnlockFunc());
    }

    #endregion

    private void RegDealer(_AWCGBasicTutorialConditionDealer _condition)
    {
        if (_condition == null)
        {
            return;
        }

        // A later dealer for the same conditionType replaces an earlier one.
        dealerList[(int)_condition.conditionType] = _condition;
    }

    /// <summary>
    /// 是否满足条件
    /// </summary>
    public bool IsEnable(_AWCGBasicTutorialCondition _condition)
    {
        if (_condition == null)
        {
            return false;
        }

        // A type with no dealer is logged and counts as not satisfied.
        _AWCGBasicTutorialConditionDealer _dealer = dealerList[(int)_condition.conditionType];
        if(_dealer == null)
        {
            Debug.LogError("条件处理器没有注册:" + _condition.conditionType);
            return false;
        }

        // Passes whatever variables are current: the ones set by an enclosing IsEnable(group,
        // variables), or null when evaluation started from another overload at top level.
        return _dealer.isEnable(_condition, _m_vCurVarInfo);
    }

    // The variables of the IsEnable(group, variables) call under way, for the dealers that read them.
    private WCGPlayerVariableVarInfo _m_vCurVarInfo;

    public bool IsEnable(WCGTutorialConditionGroupObj _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        // The previous value is saved and put back in finally, so a nested call or an exception
        // leaves the outer evaluation's variables in place.
        WCGPlayerVariableVarInfo outer = _m_vCurVarInfo;
        _m_vCurVarInfo = _varVariableInfo;
        try
        {
            return IsEnable(_condition);
        }
        finally
        {
            _m_vCurVarInfo = outer;
        }
    }

    /// <summary>
    /// 是否满足条件（组合条件）
    /// </summary>
    public bool IsEnable(WCGTutorialConditionGroupObj _condition)
    {
        // A null group, or one without a condition, is satisfied; a single condition with a type
        // other than NONE takes precedence over the child list.
        if (_condition == null || !_condition.hasCondition())
        {
            return true;
        }
        //目前是有单体条件和复合条件
        if (_condition.conditionObj.conditionType != EWCGTutorialConditionType.NONE)
        {
            return IsEnable(_condition.conditionObj.condition);
        }

        return IsEnable(_condition.childConditionList, _condition.judgeType);
    }

    /// <summary>
    /// A null or empty list is true. OR stops at the first pass and gives false if none pass; AND,
    /// and any other judge type, stop at the first failure. Null entries are skipped.
    /// </summary>
    public bool IsEnable(List<WCGTutorialConditionGroupObj> _condGroupList, EWCGJudgeChar _type)
    {
        if (_condGroupList == null || _condGroupList.Count <= 0)
        {

            return true;
        }

        WCGTutorialConditionGroupObj _condition = null;
        for (int i = 0; i < _condGroupList.Count; i++)
        {
            _condition = _condGroupList[i];
            if (_condition == null)
            {
                continue;
            }

            if (_type == EWCGJudgeChar.OR)
            {
                if (IsEnable(_condition))
                {
                    return true;
                }
            }
            else if (_type == EWCGJudgeChar.AND)
            {
                if(!IsEnable(_condition))
                {
                    return false;
                }
            }
            else
            {
                if (!IsEnable(_condition))
                {
                    return false;
                }
            }
        }

        if (_type == EWCGJudgeChar.OR)
        {
            return false;
        }
        else if (_type == EWCGJudgeChar.AND)
        {
            return true;
        }

        return true;
    }
}

public abstract class _AWCGBasicTutorialConditionDealer
{
    #region 属性

    /// <summary>
    /// 需要处理的条件类型
    /// </summary>
    public abstract EWCGTutorialConditionType conditionType { get; }

    #endregion

    #region 方法

    /// <summary>
    /// The base returns false, so a dealer that overrides neither isEnable form is never satisfied.
    /// </summary>
    public virtual bool isEnable(_AWCGBasicTutorialCondition _condition) { return false; }

    // Dealers that read the caller's variables override this one; the others take the plain form.
    public virtual bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        return isEnable(_condition);
    }

    #endregion
}

/// <summary>
/// 玩家的等级范围
/// </summary>
public class TutorialPlayerLevelDealer : _AWCGBasicTutorialConditionDealer
{
    #region 方法

    public override bool isEnable(_AWCGBasicTutorialCondition _condition)
    {
        WCGTutorialConditionPlayerLevel _cond = _condition as WCGTutorialConditionPlayerLevel;
        // The player's LEVEL parameter is cast to int before the range check.
        return _cond.RangeLevel.inRange((int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL]);
    }

    #endregion

    #region 属性

    public override EWCGTutorialConditionType conditionType
    {
        get
        {
            return EWCGTutorialConditionType.TUTORIAL_PLAYER_LEVEL;
        }
    }

    #endregion
}

/// <summary>
/// 完成指定的教学ID（教学ID操作合法时添加到玩家的已经完成列表中，此动作玩家控制）
/// </summary>
public class TutorialDoneIdDealer : _AWCGBasicTutorialConditionDealer
{
    #region TutorialConditionDealer

    public override EWCGTutorialConditionType conditionType
    {
        get
        {
            return EWCGTutorialConditionType.TUTORIAL_DONE_TUTORIAL_ID;
        }
    }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition)
    {
        WCGTutorialConditionDoneTutorialID _condTutDone = _condition as WCGTutorialConditionDoneTutorialID;
        // Asks the out-of-combat tutorial manager whether the given tutorial id has been
        // completed.
        return WCGSingleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(_condTutDone.doneTutorialID);
    }

    #endregion
}

/// <summary>
/// 指定的场景里
/// </summary>
public class TutorialStageSceneDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType
    {
        get
        {
            return EWCGTutorialConditionType.TUTORIAL_STAGE_SCENE;
        }
    }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition)
    {
        WCGTutorialConditionStageScene _tutStageScene = _condition as WCGTutorialConditionStageScene;
        // Both must match: the current game stage type and the current UI scene type.
        return _ATWCGBasicGameStage.curWCGGameStageType == _tutStageScene.stageType && _AWCGBasicUIScene.curWCGUISceneType == _tutStageScene.sceneType;
    }
}
