/// <summary>
/// Replays a failed drop for a tutorial step, ending the drag on the control named by the drag type
/// with the tutorial window's drag position. Arm, building, hero and team-skill drags call dragFail
/// on the matching battle-bar sub-window. The team skill is first looked up by id in the self
/// team's skill manager.
/// </summary>
public class DragDailureEffect : WCGTutorialEffectDealer
{
    public DragDailureEffect()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.DRAG_FAILURE;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectDragFailure _effect = _effectInfo as WCGTutorialEffectDragFailure;

        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.ARM)
        {
            WCGGGUIWndBattleBar.instance.ArmsSubWnd.dragFail(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.BUILDING)
        {
            WCGGGUIWndBattleBar.instance.BuildingSubWnd.dragFail(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO)
        {
            WCGGGUIWndBattleBar.instance.HeroSubWnd.dragFail(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO_SKILL)
        {
            // A hero-skill drag is not ended through the skill-release grid that BeginDragEffect
            // and OnDragEffect use. Instead, the shared hero-skill user cancels the skill for the
            // hero found by target id, and no position is passed.
            WCGSingleton<WCGUseHeroSkill>.instance.cancelUseSkill(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.heroMgr.getActorHeroInfo(_effect.TargetID));
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.TEAM_SKILL)
        {
            WCGGGUIWndBattleBar.instance.SkillSubWnd.dragFail(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.SkillMgr.GetSkill(_effect.TargetID), _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
    }

}
