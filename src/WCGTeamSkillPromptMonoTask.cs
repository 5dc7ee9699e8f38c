/*
 * Pooled tick task that shows a team skill prompt at a position. dealAction takes a task from the
 * cache, fills it and queues it on the battle manager, and _deal shows the prompt when the task
 * runs. discard hands the task back to the cache, which resets it.
 */
using UnityEngine;

public class WCGTeamSkillPromptMonoTask : _AWCGBasicTickMonoTask
{
    Vector3 _m_pPos;
    WCGGSpriteIndex _m_iSkillIcon;

    public WCGTeamSkillPromptMonoTask()
    { }

    public static void dealAction( Vector3 _pos, WCGGSpriteIndex _skillIcon )
    {
        // A missing icon skips the prompt without taking a task from the cache.
        if ( _skillIcon == null )
        {
            return;
        }

        WCGTeamSkillPromptMonoTask task = WCGSingleton<WCGTeamSkillPromptTaskCache>.instance.popItem();
        if ( task == null )
        {
            Debug.LogError("WCGTeamSkillPromptMonoTask pop Error!");
            return;
        }
        task.setInfo( _pos, _skillIcon );
        _AWCGGStageBattle.instance.BattleMgr.addTickTask( task );
    }

    public void setInfo( Vector3 _pos,WCGGSpriteIndex _skillIcon)
    {
        _m_pPos = _pos;
        _m_iSkillIcon = _skillIcon;
    }

    public void reset()
    {
        _m_pPos = Vector3.zero;
        _m_iSkillIcon = null;
    }

    protected override void _deal()
    {
        WCGSingleton<WCGUseSkill>.instance.showTeamSkillPrompt( _m_pPos, _m_iSkillIcon );
    }

    public override void discard()
    {
        WCGSingleton<WCGTeamSkillPromptTaskCache>.instance.pushBackCacheItem( this );
    }
}
