/*
 * Defers removal of a team skill to the battle tick. dealAction pops a task from the shared
 * WCGTeamSkillRemoveTaskCache, stores the skill manager and skill, and adds the task to the battle
 * manager's tick tasks. When it runs, _deal calls the manager's RemoveTeamSkill callback if one is
 * set, and discard pushes the task back into the same cache.
 */
using UnityEngine;
public class WCGTeamSkillRemoveMonoTask : _AWCGBasicTickMonoTask
{
    public WCGTeamSkillRemoveMonoTask()
    {
        _m_tmTriggerMgr = null;
        _m_soSkillObj = null;
    }

    public static void dealAction(WCGTeamSkillMgr _teamSkillMgr, TeamSkillObj _skillObj)
    {
        WCGTeamSkillRemoveMonoTask mono_task = WCGSingleton<WCGTeamSkillRemoveTaskCache>.instance.popItem();
        // A failed pop logs an error and the removal is dropped.
        if (null == mono_task)
        {
            Debug.LogError("WCGTeamSkillRemoveMonoTask pop Error!");
            return;
        }
        mono_task.setInfo(_teamSkillMgr, _skillObj);

        _AWCGGStageBattle.instance.BattleMgr.addTickTask(mono_task);
    }

    public void setInfo(WCGTeamSkillMgr _teamSkillMgr, TeamSkillObj _skillObj)
    {
        _m_tmTriggerMgr = _teamSkillMgr;
        _m_soSkillObj = _skillObj;
    }

    public void reset()
    {
        _m_tmTriggerMgr = null;
        _m_soSkillObj = null;
    }

    protected override void _deal()
    {
        if (null != _m_tmTriggerMgr.RemoveTeamSkill)
        {
            _m_tmTriggerMgr.RemoveTeamSkill(_m_soSkillObj);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGTeamSkillRemoveTaskCache>.instance.pushBackCacheItem(this);
    }

    private WCGTeamSkillMgr _m_tmTriggerMgr;
    private TeamSkillObj _m_soSkillObj;
}
