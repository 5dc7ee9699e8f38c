/// <summary>
/// A per-frame task that refreshes the skill display and re-queues itself for the next frame while
/// the skill user's OpSerialize still equals the serial captured at construction. Once OpSerialize
/// changes, the task stops.
/// </summary>
public class InertiaTeamSkillSlectShowTask : GarvaFen._IALBaseMonoTask
{
    private int _m_iSerialize;
    public InertiaTeamSkillSlectShowTask(int _serialize)
    {
        _m_iSerialize = _serialize;
    }
    public void deal()
    {
        if (_m_iSerialize != WCGSingleton<WCGUseSkill>.instance.OpSerialize)
        {
            return;
        }
        WCGSingleton<WCGUseSkill>.instance.RefreshSkill();
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}
