/// <summary>
/// Replays the start of a drag for a tutorial step, passing the tutorial window's current drag
/// position to the control named by the drag type. Arm, building and hero items go to the matching
/// battle-bar sub-window by target id. A team skill is looked up by id in the self team's skill
/// manager and given to the skill sub-window. The five types are tested one after another, so any
/// other type does nothing.
/// </summary>
public class BeginDragEffect : WCGTutorialEffectDealer
{
    public BeginDragEffect()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.BEGIN_DRAG;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectBeginDrag _effect = _effectInfo as WCGTutorialEffectBeginDrag;

        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.ARM)
        {
            WCGGGUIWndBattleBar.instance.ArmsSubWnd.onBeginDragItem(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.BUILDING)
        {
            WCGGGUIWndBattleBar.instance.BuildingSubWnd.onBeginDragItem(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO)
        {
            WCGGGUIWndBattleBar.instance.HeroSubWnd.onBeginDragItem(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO_SKILL)
        {
            // For a hero skill, the target id selects a hero from the self team's hero manager,
            // and the drag starts on that hero's skill-release grid in its actor view.
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.heroMgr.getActorHeroInfo(_effect.TargetID).actorLogic.ActorView.actorSkillReleaseGrid.onBeginDragItem(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.TEAM_SKILL)
        {
            WCGGGUIWndBattleBar.instance.SkillSubWnd.onBeginDragItem(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.SkillMgr.GetSkill(_effect.TargetID), _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
    }

}
