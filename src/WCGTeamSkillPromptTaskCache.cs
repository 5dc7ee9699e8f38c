/*
 * Pool of team skill prompt tasks. New items are built fresh rather than copied from the template.
 */
using UnityEngine;

public class WCGTeamSkillPromptTaskCache : GarvaFen._AALCacheController< WCGTeamSkillPromptMonoTask, WCGTeamSkillPromptMonoTask >
{
    public WCGTeamSkillPromptTaskCache() : base(2,20)
    {
        // init receives a blank task as its template, which _createItem ignores.
        init(new WCGTeamSkillPromptMonoTask());
    }

    protected override WCGTeamSkillPromptMonoTask _createItem( WCGTeamSkillPromptMonoTask _template )
    {
        return new WCGTeamSkillPromptMonoTask();
    }

    protected override string _warningTxt
    {
        get { return "WCGTeamSkillPromptMonoTask"; }
    }

    protected override void _discardItem( WCGTeamSkillPromptMonoTask _item )
    {
        // Clearing position and icon on discard and on reset keeps a reused task from showing a
        // previous prompt.
        _item.reset();
    }

    protected override void _onInit( WCGTeamSkillPromptMonoTask _template )
    {

    }

    protected override void _resetItem( WCGTeamSkillPromptMonoTask _item )
    {
        _item.reset();
    }
}
