/*
 * Pools the team-skill removal tasks that WCGTeamSkillRemoveMonoTask.dealAction pops and its
 * discard pushes back. Two sizing numbers go to the base pool and a blank task seeds it, while
 * both the reset and discard hooks clear the stored manager and skill.
 */
using GarvaFen;

public class WCGTeamSkillRemoveTaskCache : _AALUnsafeCacheController<WCGTeamSkillRemoveMonoTask, WCGTeamSkillRemoveMonoTask>
{
    public WCGTeamSkillRemoveTaskCache() : base(2, 8)
    {
        init(new WCGTeamSkillRemoveMonoTask());
    }

    protected override WCGTeamSkillRemoveMonoTask _createItem(WCGTeamSkillRemoveMonoTask _template)
    {
        return new WCGTeamSkillRemoveMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGTeamSkillRemoveMonoTask";
        }
    }

    protected override void _discardItem(WCGTeamSkillRemoveMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGTeamSkillRemoveMonoTask _template)
    {

    }

    protected override void _resetItem(WCGTeamSkillRemoveMonoTask _item)
    {
        _item.reset();
    }
}
