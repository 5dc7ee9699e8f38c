/// <summary>
/// 小地图上提醒
/// </summary>
public class MinimapNoticeDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SHOW_MINIMAP_NOTICE;
        }
    }
    public override void DealEffect
    (
        WCGBattleMgr _battleMgr, WCGActorLogic _caster,
        WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo,
        bool _crit, bool _dodge,
        bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline
    )
    {
        WCGEffectMiniMapNotice effectInfo = _effectInfo as WCGEffectMiniMapNotice;
        
        // The notice appears only when the local SelfTeam and the target's team match
        // RelationType. A notice meant for enemies is therefore skipped when the target is
        // friendly.
        if (!WCGBattleCommon.IsRelationship(effectTarget.BelongTeam.BattleMgr.SelfTeam, effectTarget.BelongTeam, effectInfo.RelationType))
            return;

        // The map position is read from the actor's view, so an actor with no view produces no
        // notice.
        if (effectTarget.ActorView == null)
            return;
		
		WCGStageShowMiniMapNoticeMonoTask.dealAction(effectTarget.ActorView.RealPos, effectInfo.miniMapNoticeType);
    }
}
