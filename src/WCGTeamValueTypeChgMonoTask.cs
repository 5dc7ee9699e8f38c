/*
 * Queues a team value change for the battle tick. dealAction pops a pooled task, records the team,
 * value type and value, and adds the task to the battle manager's tick tasks. _deal later passes
 * the type and value to the team's TeamValueTypeChg callback, skipping a null team or a missing
 * callback. discard returns the task to WCGTeamValueTypeChgTaskCache.
 */
using UnityEngine;
public class WCGTeamValueTypeChgMonoTask : _AWCGBasicTickMonoTask
{
    public WCGTeamValueTypeChgMonoTask()
    {
        _m_tTeam = null;
        // ID and 0 are the cleared defaults that both the constructor and reset restore, so a
        // pooled task keeps no earlier values.
        _m_eValueType = EWCGTeamValueType.ID;
        _m_fValue = 0.0f;
    }
    public static void dealAction(WCGBattleTeam _team, EWCGTeamValueType _valueType, float _value)
    {
        WCGTeamValueTypeChgMonoTask mono_task = WCGSingleton<WCGTeamValueTypeChgTaskCache>.instance.popItem();
        if (null == mono_task)
        {
            Debug.LogError("WCGTeamValueTypeChgMonoTask pop Error!");
            // When no task can be popped, the error is logged and the change is not applied.
            return;
        }
        mono_task.setInfo(_team, _valueType, _value);

        _AWCGGStageBattle.instance.BattleMgr.addTickTask(mono_task);
    }
    public void setInfo(WCGBattleTeam _team, EWCGTeamValueType _valueType, float _value)
    {
        _m_tTeam = _team;
        _m_eValueType = _valueType;
        _m_fValue = _value;
    }
    public void reset()
    {
        _m_tTeam = null;
        _m_eValueType = EWCGTeamValueType.ID;
        _m_fValue = 0.0f;
    }

    protected override void _deal()
    {
        if (null == _m_tTeam)
        {
            return;
        }
        if (null != _m_tTeam.TeamValueTypeChg)
        {
            _m_tTeam.TeamValueTypeChg(_m_eValueType, _m_fValue);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGTeamValueTypeChgTaskCache>.instance.pushBackCacheItem(this);
    }

    private WCGBattleTeam _m_tTeam;
    private EWCGTeamValueType _m_eValueType;
    private float _m_fValue;
}
