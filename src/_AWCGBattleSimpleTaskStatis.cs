/*
 * Base class for battle task statistics. Subclasses supply the task type, step counts, the done
 * check and task-target serialization, while the base holds the done flag, a description and the
 * owning task manager. getSimpleTask maps a task type and its info string to a concrete subclass.
 * readTaskList parses a ';'-separated list of "Type:info" terms through it.
 */
using System;
using System.Collections.Generic;
using ZALSALIO;
using ZALSALIO.p010_BattleOp;

public abstract class _AWCGBattleSimpleTaskStatis : _ISimpleTaskStatis
{
    bool    _m_bIsDone;
    /// <summary>
    /// The base never assigns this, so it stays null unless a subclass sets it.
    /// </summary>
    protected string _m_sStatisDesc;

    protected WCGBattleTaskMgr _m_tTaskMgr;

    public abstract EWCGBattleTaskType TaskType
    {
        get;
    }
    public abstract long AllStep
    {
        get;
    }

    public abstract long CurStep
    {
        get;
    }

    public abstract void checkIsDone(long _timeline);

    public abstract void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget);

    public abstract byte[] toTaskTargetInfo();

    protected _AWCGBattleSimpleTaskStatis(WCGBattleTaskMgr _taskMgr)
    {
        _m_bIsDone          = false;
        _m_tTaskMgr         = _taskMgr;
    }

    public void setDoneState(bool _isDone)
    {
        _m_bIsDone = _isDone;
    }

    public string StatisDesc
    {
        get { return _m_sStatisDesc; }
    }

    public bool IsDone
    {
        get { return _m_bIsDone; }
    }

    /// <summary>
    /// NONE and any type without a case return null.
    /// </summary>
    public static _AWCGBattleSimpleTaskStatis getSimpleTask(EWCGBattleTaskType _conditionType, String _infoStr, WCGBattleTaskMgr _taskMgr)
    {
        switch (_conditionType)
        {
            case EWCGBattleTaskType.NONE:
                return null;
            case EWCGBattleTaskType.CREATE_ACTOR:
                return new SimpleCreateActor(_infoStr, _taskMgr);
            case EWCGBattleTaskType.DISPATCH_ARMY:
                return new SimpleDisPatchArmy(_infoStr, _taskMgr);
            case EWCGBattleTaskType.GET_SKILL:
                return new SimpleGetTeamSkillTask(_infoStr, _taskMgr);
            case EWCGBattleTaskType.HERO_SKILL:
                return new SimpleReleaseHeroSkillTask(_infoStr, _taskMgr);
            case EWCGBattleTaskType.KILL_ENEMY:
                return new SimpleKillEnemyActorTask(_infoStr, _taskMgr);
            case EWCGBattleTaskType.OPERATION:
                return new SimpleDoOperationTask(_infoStr, _taskMgr);
            case EWCGBattleTaskType.PRODUCE_ARMY:
                return new SimpleProduceArmyTask(_infoStr, _taskMgr);
            case EWCGBattleTaskType.TEAM_SKILL:
                return new SimpleUseTeamSkillTask(_infoStr, _taskMgr);
            case EWCGBattleTaskType.COMPETELE_RETASK:
                return new SimpleCompeleteWithTaskIDTask(_infoStr, _taskMgr);
            case EWCGBattleTaskType.TEAM_V_RNG:
                return new SimpleTeamValueRangeTask(_infoStr, _taskMgr);
            default:
                return null;
        }
    }

    public static List<_AWCGBattleSimpleTaskStatis> readTaskList(String _str, WCGBattleTaskMgr _taskMgr)
    {
        // A null or empty string returns null, not an empty list.
        if (_str == null || _str == String.Empty)
        {
            return null;
        }
        List<_AWCGBattleSimpleTaskStatis> resultList = new List<_AWCGBattleSimpleTaskStatis>();
        String[] terms = _str.Split(';');
        String[] condition;
        foreach (String term in terms)
        {
            // The limit of 2 keeps any further ':' in the info part. Example: "KILL_ENEMY:a:b"
            // gives type "KILL_ENEMY" and info "a:b", while "OPERATION" alone gives null info.
            condition = term.Split(new char[] { ':' }, 2);
            // This skips empty terms, such as the one after a trailing ';'.
            if (condition.Length < 1 || condition[0] == String.Empty)
            {
                continue;
            }
            // Enum.Parse throws on an unknown name, so a bad type
            // aborts the whole list.
            _AWCGBattleSimpleTaskStatis taskStatis = getSimpleTask((EWCGBattleTaskType)Enum.Parse(typeof(EWCGBattleTaskType), condition[0], true), condition.Length >= 2 ? condition[1] : null, _taskMgr);
            // A null from getSimpleTask, as for "NONE", is still added to the list.
            resultList.Add(taskStatis);
        }
        return resultList;
    }


}
