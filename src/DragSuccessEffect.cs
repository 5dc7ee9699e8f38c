/// <summary>
/// Replays a successful drop for a tutorial step. Arm, building, hero and team-skill drags call
/// dragEnd on the matching battle-bar sub-window with the tutorial window's drag position, and the
/// team skill is looked up by id first.
/// </summary>
public class DragSuccessEffect : WCGTutorialEffectDealer
{
    public DragSuccessEffect()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.DRAG_SUCCESS;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectDragSuccess _effect = _effectInfo as WCGTutorialEffectDragSuccess;

        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.ARM)
        {
            WCGGGUIWndBattleBar.instance.ArmsSubWnd.dragEnd(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.BUILDING)
        {
            WCGGGUIWndBattleBar.instance.BuildingSubWnd.dragEnd(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO)
        {
            WCGGGUIWndBattleBar.instance.HeroSubWnd.dragEnd(_effect.TargetID, _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.HERO_SKILL)
        {
            // ConfirmUse takes neither the target id nor a position. Which skill it confirms
            // therefore depends on what the shared hero-skill user already holds, not on this
            // step's data.
            WCGSingleton<WCGUseHeroSkill>.instance.ConfirmUse();
        }
        if (_effect.EffectDragType == EWCGTutorialEffectDragWndType.TEAM_SKILL)
        {
            WCGGGUIWndBattleBar.instance.SkillSubWnd.dragEnd(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.SkillMgr.GetSkill(_effect.TargetID), _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance.CurtutorialWnd.DragPos);
        }
    }

}
