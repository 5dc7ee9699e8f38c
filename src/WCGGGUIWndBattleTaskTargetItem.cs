/*
 * Shows one target of a battle task and keeps it current while the battle runs. initItem stores
 * the target's statistic, notes whether it is already done and registers a callback, chosen by
 * task type, for the UPDATE message. Every callback refreshes the target text and the
 * current/total progress label. It also plays a completion or reach animation when the done flag
 * has changed since the last check. Discard unregisters a callback chosen the same way.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleTaskTargetItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleTaskTargetItem>
{
    /// <summary>
    /// Set only by initItem; until then every callback returns at once.
    /// </summary>
    private _AWCGBattleSimpleTaskStatis _m_dSimpleTaskStatis;
    /// <summary>
    /// The last seen done state, kept so the state animation plays only on a change rather than on
    /// every update.
    /// </summary>
    private bool _m_bIsDone;
    //==============================

    public WCGGGUIWndBattleTaskTargetItem(WCGGGUIMonoBattleTaskTargetItem _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        
    }

    protected override void _onDiscard()
    {
        if (_m_dSimpleTaskStatis != null)
        {
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, _getCurJudgeMethod(_m_dSimpleTaskStatis.TaskType));
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }
    public void initItem(_AWCGBattleSimpleTaskStatis _simpleTask)
    {
        if (_simpleTask == null)
        {
            return;
        }
        _m_dSimpleTaskStatis = _simpleTask;
        // Because the current value is taken here, a target that is already done plays no
        // animation on its first update.
        _m_bIsDone = _m_dSimpleTaskStatis.IsDone;
        // The labels are not filled here; they first show text on the next UPDATE broadcast.
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _getCurJudgeMethod(_simpleTask.TaskType));
    }

    /// <summary>
    /// A task type not listed in the switch returns null, so no matching callback is made for it.
    /// </summary>
    private BroadcastCallBack _getCurJudgeMethod(EWCGBattleTaskType _type)
    {
        switch (_type)
        {
            case EWCGBattleTaskType.CREATE_ACTOR:
                return new BroadcastCallBack(_checkCreatActor);
            case EWCGBattleTaskType.DISPATCH_ARMY:
                return new BroadcastCallBack(_checkDispatchArmy);
            case EWCGBattleTaskType.GET_SKILL:
                return new BroadcastCallBack(_checkGetSkill);
            case EWCGBattleTaskType.HERO_SKILL:
                return new BroadcastCallBack(_checkHeroSkill);
            case EWCGBattleTaskType.KILL_ENEMY:
                return new BroadcastCallBack(_checkKillEnemy);
            case EWCGBattleTaskType.OPERATION:
                return new BroadcastCallBack(_checkOperation);
            case EWCGBattleTaskType.PRODUCE_ARMY:
                return new BroadcastCallBack(_checkProduceArmy);
            case EWCGBattleTaskType.TEAM_SKILL:
                return new BroadcastCallBack(_checkTeamSkill);
            case EWCGBattleTaskType.TEAM_V_RNG:
                return new BroadcastCallBack(_checkTeamValueRange);
        }
        return null;
    }

    private void _refreshState()
    {

        _sameUIChgWhenTaskChg();
        // For example, if the cached flag is false and the statistic is now done, the cache
        // becomes true and compelete plays once; if the statistic later reports not done, on_reach
        // plays.
        if (_m_dSimpleTaskStatis.IsDone != _m_bIsDone)
        {
            _m_bIsDone = _m_dSimpleTaskStatis.IsDone;
            _chgState(_m_bIsDone ? "compelete" : "on_reach");
        }
    }

    private void _sameUIChgWhenTaskChg()
    {
        if (null == _m_dSimpleTaskStatis || null == wnd)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.TargetText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_dSimpleTaskStatis.StatisDesc));
        // Progress is written as current over total, for example 3/5 for CurStep 3 and AllStep 5.
        ALUGUICommon.setLabelTxt(wnd.progressText, string.Format("{0}/{1}", _m_dSimpleTaskStatis.CurStep, _m_dSimpleTaskStatis.AllStep));
    }
    /// <summary>
    /// Each check method ignores its message arguments and only guards against a missing statistic,
    /// since _refreshState does not check for one itself.
    /// </summary>
    public void _checkCreatActor(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkDispatchArmy(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkGetSkill(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkHeroSkill(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkKillEnemy(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkOperation(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkProduceArmy(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkTeamSkill(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    public void _checkTeamValueRange(object[] _objs)
    {
        if (_m_dSimpleTaskStatis == null)
        {
            return;
        }
        _refreshState();
    }

    private void _chgState(string _str)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        wnd.anim.Play(_str);
    }
}
