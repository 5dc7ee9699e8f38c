/// <summary>
/// Replays one movement of an in-progress drag for a tutorial step, passing the tutorial window's
/// current drag position to the control named by the drag type. Routing matches BeginDragEffect:
/// arm, building and hero items by target id on the matching battle-bar sub-window, a hero skill on
/// that hero's skill-release grid, and a team skill looked up in the self team's skill manager. The
/// position is read again on every call, so each repeated step follows the window's latest drag
/// position.
/// </summary>
public class OnDragEffect : WCGTutorialEffectDealer
{
    public OnDragEffect()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.ON_DRAG;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectOnDrag _effect = _effectInfo as WCGTutorialEffectOnDrag;

        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.ARM)
        {
            WCGGGUIWndBattleBar.instance.ArmsSubWnd.onDragItem(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.BUILDING)
        {
            WCGGGUIWndBattleBar.instance.BuildingSubWnd.onDragItem(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO)
        {
            WCGGGUIWndBattleBar.instance.HeroSubWnd.onDragItem(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO_SKILL)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.heroMgr.getActorHeroInfo(_effect.TargetID).actorLogic.ActorView.actorSkillReleaseGrid.onDragItem(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.TEAM_SKILL)
        {
            WCGGGUIWndBattleBar.instance.SkillSubWnd.onDragItem(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.SkillMgr.GetSkill(_effect.TargetID), _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
    }
}
